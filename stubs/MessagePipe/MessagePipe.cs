// Stand-in for the MessagePipe package (Cysharp): in-process publish/subscribe with one broker per message type,
// sync (IPublisher/ISubscriber) and async (IAsyncPublisher/IAsyncSubscriber) variants, registered by AddMessagePipe.
using Microsoft.Extensions.DependencyInjection;

namespace MessagePipe
{
    public enum AsyncPublishStrategy { Parallel, Sequential }

    public enum InstanceLifetime { Singleton, Scoped, Transient }

    public sealed class MessagePipeOptions
    {
        public AsyncPublishStrategy DefaultAsyncPublishStrategy { get; set; } = AsyncPublishStrategy.Parallel;
        public InstanceLifetime InstanceLifetime { get; set; } = InstanceLifetime.Singleton;
    }

    public interface IMessageHandler<in T> { void Handle(T message); }

    public interface IAsyncMessageHandler<in T> { ValueTask HandleAsync(T message, CancellationToken cancellationToken); }

    public interface IPublisher<in T> { void Publish(T message); }

    public interface ISubscriber<out T> { IDisposable Subscribe(IMessageHandler<T> handler); }

    public interface IAsyncPublisher<in T>
    {
        void Publish(T message, CancellationToken cancellationToken = default);
        ValueTask PublishAsync(T message, CancellationToken cancellationToken = default);
        ValueTask PublishAsync(T message, AsyncPublishStrategy publishStrategy, CancellationToken cancellationToken = default);
    }

    public interface IAsyncSubscriber<out T> { IDisposable Subscribe(IAsyncMessageHandler<T> asyncHandler); }

    /// <summary>Handler list shared by the publisher and subscriber of one message type.</summary>
    public sealed class MessageBrokerCore<T>
    {
        private readonly object _gate = new();
        private volatile object[] _handlers = [];

        public object[] Snapshot => _handlers;

        public IDisposable Add(object handler)
        {
            lock (_gate) _handlers = [.. _handlers, handler];
            return new Subscription(this, handler);
        }

        private void Remove(object handler)
        {
            lock (_gate) _handlers = _handlers.Where(h => !ReferenceEquals(h, handler)).ToArray();
        }

        private sealed class Subscription(MessageBrokerCore<T> core, object handler) : IDisposable
        {
            private int _disposed;

            public void Dispose()
            {
                if (Interlocked.Exchange(ref _disposed, 1) == 0) core.Remove(handler);
            }
        }
    }

    public sealed class MessageBroker<T>(MessageBrokerCore<T> core) : IPublisher<T>, ISubscriber<T>
    {
        public void Publish(T message)
        {
            foreach (var h in core.Snapshot)
                if (h is IMessageHandler<T> handler) handler.Handle(message);
        }

        public IDisposable Subscribe(IMessageHandler<T> handler) => core.Add(handler);
    }

    public sealed class AsyncMessageBroker<T>(MessageBrokerCore<T> core, MessagePipeOptions options)
        : IAsyncPublisher<T>, IAsyncSubscriber<T>
    {
        public void Publish(T message, CancellationToken cancellationToken = default)
        {
            foreach (var h in core.Snapshot)
                if (h is IAsyncMessageHandler<T> handler) _ = handler.HandleAsync(message, cancellationToken);
        }

        public ValueTask PublishAsync(T message, CancellationToken cancellationToken = default) =>
            PublishAsync(message, options.DefaultAsyncPublishStrategy, cancellationToken);

        public async ValueTask PublishAsync(T message, AsyncPublishStrategy publishStrategy,
            CancellationToken cancellationToken = default)
        {
            var handlers = core.Snapshot.OfType<IAsyncMessageHandler<T>>().ToArray();
            if (publishStrategy == AsyncPublishStrategy.Sequential)
            {
                foreach (var handler in handlers) await handler.HandleAsync(message, cancellationToken);
                return;
            }

            await Task.WhenAll(handlers.Select(h => h.HandleAsync(message, cancellationToken).AsTask()));
        }

        public IDisposable Subscribe(IAsyncMessageHandler<T> asyncHandler) => core.Add(asyncHandler);
    }

    public static class SubscriberExtensions
    {
        public static IDisposable Subscribe<T>(this ISubscriber<T> subscriber, Action<T> handler) =>
            subscriber.Subscribe(new ActionHandler<T>(handler));

        public static IDisposable Subscribe<T>(this IAsyncSubscriber<T> subscriber,
            Func<T, CancellationToken, ValueTask> handler) =>
            subscriber.Subscribe(new FuncAsyncHandler<T>(handler));

        private sealed class ActionHandler<T>(Action<T> action) : IMessageHandler<T>
        {
            public void Handle(T message) => action(message);
        }

        private sealed class FuncAsyncHandler<T>(Func<T, CancellationToken, ValueTask> func) : IAsyncMessageHandler<T>
        {
            public ValueTask HandleAsync(T message, CancellationToken cancellationToken) => func(message, cancellationToken);
        }
    }

    /// <summary>Process-wide access to the brokers of the provider set at startup.</summary>
    public static class GlobalMessagePipe
    {
        private static IServiceProvider? _provider;

        /// <summary>
        /// The provider is only stored in this stub and nothing reads it, unlike MessagePipe, whose
        /// GlobalMessagePipe hands out publishers and subscribers from it, such as through
        /// GetPublisher.
        /// </summary>
        public static void SetProvider(IServiceProvider provider) => _provider = provider;
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    using MessagePipe;

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddMessagePipe(this IServiceCollection services, Action<MessagePipeOptions> configure)
        {
            var options = new MessagePipeOptions();
            configure(options);
            var lifetime = options.InstanceLifetime switch
            {
                InstanceLifetime.Scoped => ServiceLifetime.Scoped,
                InstanceLifetime.Transient => ServiceLifetime.Transient,
                _ => ServiceLifetime.Singleton
            };
            services.Add(new ServiceDescriptor(typeof(MessagePipeOptions), options));
            services.Add(new ServiceDescriptor(typeof(MessageBrokerCore<>), typeof(MessageBrokerCore<>), lifetime));
            services.Add(new ServiceDescriptor(typeof(MessageBroker<>), typeof(MessageBroker<>), lifetime));
            services.Add(new ServiceDescriptor(typeof(AsyncMessageBroker<>), typeof(AsyncMessageBroker<>), lifetime));
            services.Add(new ServiceDescriptor(typeof(IPublisher<>), typeof(MessageBroker<>), lifetime));
            services.Add(new ServiceDescriptor(typeof(ISubscriber<>), typeof(MessageBroker<>), lifetime));
            services.Add(new ServiceDescriptor(typeof(IAsyncPublisher<>), typeof(AsyncMessageBroker<>), lifetime));
            services.Add(new ServiceDescriptor(typeof(IAsyncSubscriber<>), typeof(AsyncMessageBroker<>), lifetime));
            return services;
        }
    }
}
