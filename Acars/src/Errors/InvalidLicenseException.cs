/*
 * Serializable exception that carries only a message.
 */
namespace Acars.Errors;

[Serializable]
public class InvalidLicenseException : Exception
{
    public InvalidLicenseException(string message) : base(message)
    {
    }
}
