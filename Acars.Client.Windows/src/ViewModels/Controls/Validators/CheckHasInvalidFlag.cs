/*
 * Lets code outside the validation pipeline mark a property invalid by name. SetError stores a
 * message in a static concurrent map that every instance shares, ClearError removes it, and
 * IsValid reports the stored message for the member being validated.
 */
using System.Collections.Concurrent;
using Acars.Client.Windows.ViewModels.Controls;
using System.ComponentModel.DataAnnotations;

namespace Acars.Client.Windows.ViewModels.Controls.Validators;

public class CheckHasInvalidFlag : ValidationAttribute
{
    private static readonly ConcurrentDictionary<string, string>
        Errors = new ConcurrentDictionary<string, string>();

    public static void SetError(string propertyName, string errorMessage)
    {
        // Replaces any earlier message for the same property name.
        Errors[propertyName] = errorMessage;
    }

    public static void ClearError(string propertyName)
    {
        Errors.TryRemove(propertyName, out _);
    }

    /// <summary>
    /// The value itself is never inspected. The result is success when there is no member name, no
    /// stored entry, or an empty message; otherwise the stored error is attached to that member.
    /// </summary>
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (string.IsNullOrEmpty(validationContext.MemberName))
        {
            return ValidationResult.Success;
        }

        if (!Errors.TryGetValue(validationContext.MemberName, out var errorMessage))
        {
            return ValidationResult.Success;
        }

        if (string.IsNullOrEmpty(errorMessage))
        {
            return ValidationResult.Success;
        }

        return new ValidationResult(
            errorMessage,
            [validationContext.MemberName]);
    }
}
