/*
 * Hosted service whose start and stop each return an already completed task without doing any
 * work.
 */
using Microsoft.Extensions.Hosting;

namespace Acars.Hosted;

public class BackgroundLoader : IHostedService
{
    public Task StartAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }
}
