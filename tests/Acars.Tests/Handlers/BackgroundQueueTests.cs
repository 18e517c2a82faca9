using Acars.Handlers;
using Acars.Handlers.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Acars.Tests.Handlers;

public class BackgroundQueueTests
{
    [Fact]
    public async Task Queued_work_runs_in_order_on_the_hosted_worker_and_a_failing_item_does_not_stop_the_rest()
    {
        var builder = Host.CreateApplicationBuilder();
        builder.Services.AddMediators();
        using var host = builder.Build();
        await host.StartAsync();
        var queue = host.Services.GetRequiredService<IBackgroundTaskQueue>();
        var ran = new List<int>();
        var done = new TaskCompletionSource();

        await queue.QueueWork(_ => { ran.Add(1); return ValueTask.CompletedTask; });
        await queue.QueueWork(_ => throw new InvalidOperationException("bad item"));
        await queue.QueueWork(_ => { ran.Add(3); done.SetResult(); return ValueTask.CompletedTask; });
        await done.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal([1, 3], ran);
        await host.StopAsync();
    }
}
