/*
 * Exception that carries only a message.
 */
namespace Acars.Errors;

public class PrefileError : Exception
{
    public PrefileError(string message) : base(message)
    {
    }
}
