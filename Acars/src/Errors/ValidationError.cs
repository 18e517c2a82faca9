/*
 * Exception carrying a message plus a separate Title from an optional argument.
 */
namespace Acars.Errors;

public class ValidationError : Exception
{
    public ValidationError(string message, string title = "") : base(message)
    {
        Title = title;
    }

    public string Title { get; }
}
