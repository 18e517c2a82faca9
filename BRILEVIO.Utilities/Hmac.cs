using System.Security.Cryptography;
using System.Text;

namespace BRILEVIO.Utilities;

public static class Hmac
{
    /// <summary>HMAC-SHA256 of the UTF-8 text with the UTF-8 key, as lower-case hex.</summary>
    public static string GetHMAC(this string text, string key)
    {
        var hash = HMACSHA256.HashData(Encoding.UTF8.GetBytes(key ?? ""), Encoding.UTF8.GetBytes(text ?? ""));
        return Convert.ToHexStringLower(hash);
    }
}
