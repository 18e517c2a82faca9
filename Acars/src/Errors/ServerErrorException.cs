/*
 * Serializable exception that is created without a message.
 */
namespace Acars.Errors;

[Serializable]
public class ServerErrorException : Exception
{
    public ServerErrorException()
    {
    }
}
