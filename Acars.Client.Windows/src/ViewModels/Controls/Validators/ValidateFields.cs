/*
 * Fails on the first required PIREP field whose value is null or empty and names that field in the
 * message. Fields that are not required are never checked.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Acars.Models.Client;
using Microsoft.Extensions.Localization;
using BRILEVIO.Utilities;

namespace Acars.Client.Windows.ViewModels.Controls.Validators;

public class ValidateFields: ValidationAttribute
{
    private IStringLocalizer _localizer;
    
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        _localizer ??= ContainerLocator.Get<IStringLocalizer>();
        
        if (value is null)
        {
            return new ValidationResult(_localizer["Form_Error_Unknown_Value"]); 
        }

        // The value must be a Collection<PirepField>; any other type throws an
        // InvalidCastException here.
        foreach (var field in (Collection<PirepField>)value)
        {
            if (field.Required && string.IsNullOrEmpty(field.Value))
            {
                return new ValidationResult(string.Format(_localizer["Form_Error_Field_Name_Required"], field.Name));
            }
        }
        
        return ValidationResult.Success;
    }
}
