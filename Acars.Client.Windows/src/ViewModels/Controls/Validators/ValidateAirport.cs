/*
 * Checks only that an airport value is present. A null value, or one whose string form is empty,
 * fails with the localized ICAO-required message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Acars.Client.Windows.Enums;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Models.Client;
using Acars.Models.Client.Acars;
using Acars.Models.Client.MainMenu;
using Acars.Services.Interfaces;
using Microsoft.Extensions.Localization;
using BRILEVIO.Utilities;

namespace Acars.Client.Windows.ViewModels.Controls.Validators;

public sealed class ValidateAirport: ValidationAttribute
{
    private IAirportService _airportSvc;
    private IStringLocalizer _localizer;

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // Services are fetched from the container on the first validation and cached on this
        // attribute instance.
        _airportSvc ??= ContainerLocator.Get<IAirportService>();
        _localizer  ??= ContainerLocator.Get<IStringLocalizer>();
        
        if (value is null)
        {
            return new ValidationResult(_localizer["Form_Error_Icao_Required"]); 
        }

        // This catches a non-null value that converts to empty text, such as "".
        if (string.IsNullOrEmpty(Convert.ToString(value)))
        {
            return new ValidationResult(_localizer["Form_Error_Icao_Required"]);
        }
        
        return ValidationResult.Success;
    }
}
