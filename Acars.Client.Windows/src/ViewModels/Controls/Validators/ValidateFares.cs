/*
 * Validates a collection of fares, returning on the first fare that fails. Int32.MinValue marks a
 * fare that was never entered; it is skipped when the airline config does not require fares and is
 * an error when it does. Entered values must lie between 0 and the fare's capacity.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Acars.Client.Windows.Enums;
using Acars.Configuration.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Acars;
using Microsoft.Extensions.Localization;
using BRILEVIO.Utilities;

namespace Acars.Client.Windows.ViewModels.Controls.Validators;

public class ValidateFares: ValidationAttribute
{
    private IAppConfig _appConfig;
    private IStringLocalizer _localizer;

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        _appConfig ??= ContainerLocator.Get<IAppConfig>();
        _localizer ??= ContainerLocator.Get<IStringLocalizer>();
        
        if (value is null)
        {
            return new ValidationResult(_localizer["Form_Error_Unknown_Value"]); 
        }

        // The value must be a Collection<Fare>; any other type throws an InvalidCastException
        // here.
        foreach (var fare in (Collection<Fare>)value)
        {
            if (!_appConfig.AirlineConfig.RequireFaresEntry && fare.Value == Int32.MinValue)
            {
                continue;
            }
            else if (fare.Value == Int32.MinValue)
            {
                return new ValidationResult(_localizer["Form_Error_Fares_Must_Be_Entered"]);
            }
            
            // With a capacity of 150, a value of 160 returns the capacity message filled with the
            // fare name and 150.
            if (fare.Value > fare.Capacity)
            {
                return new ValidationResult(string.Format(_localizer["Form_Error_Fares_Max_Capacity"], fare.Name, fare.Capacity));
            }

            // A negative value passes the capacity check whenever the capacity is non-negative, so
            // it reaches this check.
            if (fare.Value < 0)
            {
                return new ValidationResult(_localizer["Form_Error_Fares_Not_Negative"]);
            }
        }
        
        return ValidationResult.Success;
    }
}
