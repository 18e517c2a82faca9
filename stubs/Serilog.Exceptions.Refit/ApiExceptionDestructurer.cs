// Stand-in for Serilog.Exceptions.Refit (Destructurers.ApiExceptionDestructurer): logs a Refit ApiException's
// request, status and (optionally) content.
using Refit;
using Serilog.Exceptions.Core;
using Serilog.Exceptions.Destructurers;

namespace Serilog.Exceptions.Refit.Destructurers;

public class ApiExceptionDestructurer : ExceptionDestructurer
{
    private readonly bool _destructureCommonExceptionProperties;
    private readonly bool _destructureHttpContent;

    public ApiExceptionDestructurer(bool destructureCommonExceptionProperties = true, bool destructureHttpContent = false)
    {
        _destructureCommonExceptionProperties = destructureCommonExceptionProperties;
        _destructureHttpContent = destructureHttpContent;
    }

    public override Type[] TargetTypes => [typeof(ApiException), typeof(ValidationApiException)];

    public override void Destructure(Exception exception, IExceptionPropertiesBag propertiesBag,
        Func<Exception, IReadOnlyDictionary<string, object?>?> destructureException)
    {
        if (_destructureCommonExceptionProperties)
            base.Destructure(exception, propertiesBag, destructureException);

        var apiException = (ApiException)exception;
        if (_destructureHttpContent)
            propertiesBag.AddProperty(nameof(ApiException.Content), apiException.Content);
        if (apiException.RequestMessage.RequestUri != null)
            propertiesBag.AddProperty("Uri", apiException.RequestMessage.RequestUri);
        propertiesBag.AddProperty(nameof(ApiException.StatusCode), apiException.StatusCode);
    }
}
