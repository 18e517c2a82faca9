/*
 * Registers the mediator, a scoped background sender, one shared task queue bounded at 1000 items,
 * and the hosted service that drains it.
 */
using Mediator;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Handlers {
    public static class ConfigureServices {
        public static void AddMediators(this IServiceCollection services) {
            services.AddMediator();
            services.AddScoped<Interfaces.IMediatorBackground, MediatorBackground>();
            services.AddSingleton<Interfaces.IBackgroundTaskQueue>((_) => new BackgroundTaskQueue(1000));
            services.AddHostedService<Hosted.QueuedHostedService>();
        }
    }
}
