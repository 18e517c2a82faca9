using Acars.Background.Interfaces;
using Acars.Background.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Background;

/// <summary>
///     Registers background worker services (queue + workers).
/// </summary>
public static class ConfigureServices
{
    /// <summary>
    ///     Registers BackgroundQueue as singleton plus the export services,
    ///     and PirepUpdateWorker, JintCallbackWorker and ApiExportWorker as hosted services.
    /// </summary>
    public static IServiceCollection AddBackgroundQueueServices(this IServiceCollection services)
    {
        // Singleton is required: the workers and the producers must share the same channels,
        // session pointer and in-flight counter.
        services.AddSingleton<IBackgroundQueue, BackgroundQueue>();
        // The registry keeps pending points in memory between export and acknowledgement, so it
        // also has to be one shared instance.
        services.AddSingleton<IExportAckRegistry, ExportAckRegistry>();
        services.AddSingleton<IExportQueueProcessor, ApiExportQueueProcessor>();
        services.AddHostedService<PirepUpdateWorker>();
        services.AddHostedService<JintCallbackWorker>();
        services.AddHostedService<ApiExportWorker>();
        return services;
    }
}
