/*
 * Serializable exception type whose only constructor takes a message.
 */
namespace Acars.Errors;

[Serializable]
public class LicenseRequestError : Exception
{
    public LicenseRequestError(string message) : base(message)
    {
    }
}
