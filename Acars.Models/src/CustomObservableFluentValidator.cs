/*
 * Keeps per-property validation errors for INotifyDataErrorInfo binding, taken from a whole-model
 * FluentValidation result that subclasses supply by overriding ValidateModel. ValidateProperty
 * reruns ValidateModel, keeps the errors for one property, records them and updates totalErrors,
 * which drives HasErrors. ValidateAllProperties runs ValidateProperty for each readable,
 * non-indexed public property carrying a ValidationAttribute, through a delegate compiled once per
 * runtime type.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Serilog;

namespace Acars.Models;

public class CustomObservableFluentValidator : ObservableValidator, INotifyDataErrorInfo
{
    /// <summary>
    /// Weakly keyed by Type, so a cached delegate does not keep its type alive.
    /// </summary>
    private static readonly ConditionalWeakTable<Type, Action<object>> EntityValidatorMap = new();

    private readonly Dictionary<string, List<ValidationResult>> _errors = [];

    /// <summary>
    /// Counts properties whose stored list is non-empty, not individual errors; only
    /// ValidateProperty and ClearError change it, SetError never does.
    /// </summary>
    private int totalErrors;

    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;
    public bool HasErrors => totalErrors > 0;

    /// <summary>
    /// A null or empty name returns every stored error flattened across properties; an unknown name
    /// returns an empty sequence.
    /// </summary>
    public IEnumerable GetErrors(string propertyName)
    {
        if (string.IsNullOrEmpty(propertyName))
            return GetErrors();

        return _errors.TryGetValue(propertyName, out var errors) ? errors : [];
    }

    protected IEnumerable<ValidationResult> GetErrors()
    {
        return _errors.SelectMany(x => x.Value);
    }

    public void SetError(string propertyName, List<ValidationResult> errorMessages)
    {
        if (_errors.ContainsKey(propertyName))
        {
            _errors[propertyName] = errorMessages;
        }
        else
        {
            if (!_errors.TryAdd(propertyName, errorMessages))
                Log.Error($"Can't add {propertyName} to the error list");
        }

        RaiseErrorsChanged(propertyName);
    }

    protected void ValidateProperty(object? value, string? propertyName = null)
    {
        ArgumentNullException.ThrowIfNull(propertyName);

        if (!_errors.TryGetValue(propertyName, out var errorList))
        {
            errorList = [];
            _errors.Add(propertyName, errorList);
        }


        var hasPreviousError = false;
        //Clear Previous Errors
        if (errorList.Count > 0)
        {
            errorList.Clear();
            hasPreviousError = true;
        }

        // Runs the whole model validation again for this one property; the fresh list reaches
        // _errors only through SetError below.
        errorList = ValidateFluentProperty(value, propertyName);

        var okay = false;
        // Example: Name had one error and now validates clean, so hasPreviousError and okay are
        // both true, totalErrors drops by one, and SetError stores the empty list and raises
        // ErrorsChanged; clean before and after skips SetError and raises nothing.
        if (errorList.Count == 0)
        {
            okay = true;
            if (hasPreviousError)
                totalErrors--;
        }
        else
        {
            //we had no error so now we did have error
            if (!hasPreviousError)
                totalErrors++;
        }


        if (hasPreviousError || !okay)
            SetError(propertyName, errorList);
    }

    /// <summary>
    /// The default result is empty, so without an override every property validates clean.
    /// </summary>
    protected virtual FluentValidation.Results.ValidationResult ValidateModel()
    {
        return new FluentValidation.Results.ValidationResult();
    }

    protected List<ValidationResult> ValidateFluentProperty(object? value, string? propertyName = null)
    {
        var result = ValidateModel();
        if (result is null)
            return [];

        // An empty name keeps every error in the model, not just one property's.
        var errors = result.Errors.Where(x =>
            !string.IsNullOrEmpty(propertyName) ? x.PropertyName == propertyName : true).Select(x =>
                new ValidationResult(errorMessage: x.ErrorMessage, memberNames: [x.PropertyName])
        ).ToList();

        return errors.Count is not 0 ? errors : [];
    }

    public void ValidateAllProperties()
    {
        // Compiles a lambda that casts the object to the type, reads each selected property boxed
        // to object, and passes value and name to ValidateProperty.
        static Action<object> getValidationActionFallback(Type type)
        {
            var properties = type
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(static property =>
                    property.GetIndexParameters().Length == 0 &&
                    property.GetCustomAttributes<ValidationAttribute>(true).Any())
                .Select(property => new { property, getMethod = property.GetMethod })
                .Where(static l => l.getMethod != null)
                .Select(p => (p.property.Name, getMethod: p.getMethod!))
                .ToArray();

            if (properties.Length == 0)
                return static _ => { };

            var obj = Expression.Parameter(typeof(object));
            var @this = Expression.Convert(obj, type);
            // Binds by reflection to the ValidateProperty overload declared in this class, not the
            // base ObservableValidator one.
            var validateMethod =
                typeof(CustomObservableFluentValidator)
                    .GetMethod(nameof(ValidateProperty), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            var body = Expression.Block(
                properties.Select(property => Expression.Call(@this, validateMethod!, Expression.Convert(
                        Expression.Call(@this, property.getMethod), typeof(object)),
                    Expression.Constant(property.Name))));

            return Expression.Lambda<Action<object>>(body, obj).Compile();
        }

        EntityValidatorMap.GetValue(GetType(), static type => getValidationActionFallback(type))(this);
    }

    public void ClearAllErrors()
    {
        // Keys are copied to a list first because ClearError removes entries, which would break
        // enumeration of the live dictionary.
        foreach (var error in _errors.Select(static error => error.Key).ToList()) ClearError(error);
    }

    /// <summary>
    /// Drops the entry and decrements totalErrors when the property held errors.
    /// </summary>
    public void ClearError(string propertyName)
    {
        if (_errors.TryGetValue(propertyName, out var existing) && existing.Count > 0)
            totalErrors--;
        _errors.Remove(propertyName);

        RaiseErrorsChanged(propertyName);
    }

    private void RaiseErrorsChanged(string propertyName)
    {
        ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }
}
