// Stand-in for the shortid package (not served): a short random id. Members called by 004, 006 (Generate()) and
// 002 (Generate(ShortIdOptions) with new ShortIdOptions(useNumbers, useSpecialCharacters, length, useUppercase)).
using System.Security.Cryptography;

namespace shortid;

public static class ShortId
{
    private const string Chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_-";

    /// <summary>A random id of 8 to 14 URL-safe characters.</summary>
    public static string Generate()
        => RandomNumberGenerator.GetString(Chars, RandomNumberGenerator.GetInt32(8, 15));

    /// <summary>A random id of options.Length characters: lower-case letters, plus the groups the options allow.</summary>
    public static string Generate(ShortIdOptions options)
        => RandomNumberGenerator.GetString(
            "abcdefghijklmnopqrstuvwxyz"
            + (options.UseUppercase ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "")
            + (options.UseNumbers ? "0123456789" : "")
            + (options.UseSpecialCharacters ? "_-" : ""),
            options.Length);
}

public class ShortIdOptions(bool useNumbers = true, bool useSpecialCharacters = true, int length = 8, bool useUppercase = true)
{
    public bool UseNumbers { get; } = useNumbers;
    public bool UseSpecialCharacters { get; } = useSpecialCharacters;
    public int Length { get; } = length;
    public bool UseUppercase { get; } = useUppercase;
}
