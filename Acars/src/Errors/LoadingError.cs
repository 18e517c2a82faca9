/*
 * Plain exception type whose only constructor takes a message.
 */
namespace Acars.Errors;

public class LoadingError : Exception
{
    public LoadingError(string message) : base(message)
    {
    }
}
