using Acars.Configuration.Release;
using Acars.Configuration.Interfaces;
using Acars.Services.Interfaces;
using Replane;

namespace Acars.Services;

/// <summary>
/// Context the Replane overrides are evaluated against: the client's version and channel at bootstrap, then also
/// the update ring key of the settings and the domain of the active profile.
/// </summary>
public class ReplaneContextProvider : IReplaneContext
{
    private readonly IAppConfig _appConfig;

    public ReplaneContextProvider(IAppConfig appConfig)
    {
        _appConfig = appConfig;
    }

    public ReplaneContext BuildBootstrapContext()
    {
        return new ReplaneContext
        {
            ["version"] = AppVersions.Version?.ToString(),
            ["channel"] = AppVersions.Channel.ToStringFast()
        };
    }

    public ReplaneContext BuildContext()
    {
        var context = BuildBootstrapContext();
        context["update_ring_key"] = _appConfig.Settings?.UpdateRingKey;
        context["domain"] = _appConfig.Profile?.Domain;
        return context;
    }
}
