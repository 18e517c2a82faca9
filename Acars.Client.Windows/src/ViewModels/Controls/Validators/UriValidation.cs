/*
 * Accepts only a value whose text form parses as an absolute URI, so null, empty and relative text
 * such as "folder/page" all fail with the same message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Acars.Client.Windows.ViewModels.Controls.Validators;

public sealed class UriValidation: ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        var text = Convert.ToString(value);

        if (string.IsNullOrEmpty(text) || !Uri.TryCreate(text, UriKind.Absolute, out _))
        {
            return new ValidationResult("A URL to your garmeVex install is required");
        }

        return ValidationResult.Success;
    }
}
