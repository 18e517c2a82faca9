/*
 * Constant strings for the app's custom URI protocol; the name and the value hold the same text.
 */
namespace Acars.Utils;

public static class RegisterUriScheme
{
    public const string ProtocolName = "vmsacars";
    public const string ProtocolValue = "vmsacars";
}
