/*
 * Contract for sending mediator requests, with or without a typed response, as awaitable tasks.
 */
using Mediator;

namespace Acars.Handlers.Interfaces;

public interface IMediatorBackground
{
    public Task Send(IRequest request, CancellationToken cancellationToken = default);
    Task<TResponse> Send<TResponse>(IRequest<TResponse> request, CancellationToken cancellationToken = default);
}
