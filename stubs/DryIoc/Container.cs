// Stand-in for DryIoc (DryIoc.Container, Reuse, Rules, IRegistrator, IResolverContext): the registrations are
// collected as Microsoft.Extensions.DependencyInjection service descriptors and served by its ServiceProvider.
using Microsoft.Extensions.DependencyInjection;

namespace DryIoc;

public interface IReuse
{
    ServiceLifetime Lifetime { get; }
}

public static class Reuse
{
    private sealed record ReuseKind(ServiceLifetime Lifetime) : IReuse;

    public static readonly IReuse Singleton = new ReuseKind(ServiceLifetime.Singleton);
    public static readonly IReuse Scoped = new ReuseKind(ServiceLifetime.Scoped);
    public static readonly IReuse Transient = new ReuseKind(ServiceLifetime.Transient);
}

/// <summary> Container rules; only the Microsoft.Extensions.DependencyInjection-compatible set exists here. </summary>
public sealed class Rules
{
    private Rules() { }

    public static Rules MicrosoftDependencyInjectionRules { get; } = new();
}

public interface IResolver
{
    object? Resolve(Type serviceType);

    TService Resolve<TService>() =>
        (TService)(Resolve(typeof(TService)) ?? throw new InvalidOperationException($"Unable to resolve {typeof(TService)}"));
}

public interface IResolverContext : IResolver, IDisposable
{
}

public interface IRegistrator
{
    void RegisterType(Type serviceType, Type implementationType, IReuse? reuse = null);
    void RegisterFactory(Type serviceType, Func<IResolverContext, object> factory, IReuse? reuse = null);
    void AddInitializer(Type targetType, Action<object, IResolverContext> initialize);

    void RegisterInitializer<TTarget>(Action<TTarget, IResolverContext> initialize) =>
        AddInitializer(typeof(TTarget), (o, r) => initialize((TTarget)o, r));
}

public interface IContainer : IRegistrator, IResolverContext
{
}

public class Container : IContainer
{
    private readonly List<(Type Target, Action<object, IResolverContext> Initialize)> _initializers = [];
    private ServiceProvider? _provider;

    /// <summary>
    /// The parameterless constructor uses the Microsoft.Extensions.DependencyInjection rules here,
    /// unlike DryIoc, where it uses Rules.Default.
    /// </summary>
    public Container() : this(Rules.MicrosoftDependencyInjectionRules) { }

    public Container(Rules rules) => Rules = rules;

    /// <summary>
    /// Kept only; no member of this stub reads the rules.
    /// </summary>
    public Rules Rules { get; }

    /// <summary> The registrations, in order; for one service the last one wins a single resolve. </summary>
    public IServiceCollection Services { get; } = new ServiceCollection();

    public void RegisterType(Type serviceType, Type implementationType, IReuse? reuse = null) =>
        Services.Add(new ServiceDescriptor(serviceType, sp => Create(sp, implementationType), Lifetime(reuse)));

    public void RegisterFactory(Type serviceType, Func<IResolverContext, object> factory, IReuse? reuse = null) =>
        Services.Add(new ServiceDescriptor(serviceType, _ => Initialize(factory(this)), Lifetime(reuse)));

    public void AddInitializer(Type targetType, Action<object, IResolverContext> initialize) =>
        _initializers.Add((targetType, initialize));

    public void Register<TService, TImplementation>(IReuse? reuse = null) where TImplementation : TService =>
        RegisterType(typeof(TService), typeof(TImplementation), reuse);

    public void Register<TService>(IReuse? reuse = null) => RegisterType(typeof(TService), typeof(TService), reuse);

    public void RegisterDelegate<TService>(Func<IResolverContext, TService> factory, IReuse? reuse = null) =>
        RegisterFactory(typeof(TService), r => factory(r)!, reuse);

    /// <summary> The service resolves to whatever TRegisteredService resolves to. </summary>
    public void RegisterMapping<TService, TRegisteredService>() =>
        RegisterFactory(typeof(TService), r => r.Resolve(typeof(TRegisteredService))!, Reuse.Transient);

    /// <summary> Builds the provider from the registrations (once); later registrations are not seen. </summary>
    public IServiceProvider BuildServiceProvider()
    {
        _provider ??= Services.BuildServiceProvider();
        return _provider;
    }

    /// <summary>
    /// An unregistered service gives null here, unlike DryIoc, which throws a ContainerException by
    /// default; only the generic Resolve throws, with InvalidOperationException.
    /// </summary>
    public object? Resolve(Type serviceType) => BuildServiceProvider().GetService(serviceType);

    public void Dispose() => _provider?.Dispose();

    private object Create(IServiceProvider serviceProvider, Type implementationType) =>
        Initialize(ActivatorUtilities.CreateInstance(serviceProvider, implementationType));

    private object Initialize(object instance)
    {
        foreach (var (target, initialize) in _initializers)
        {
            if (target.IsInstanceOfType(instance))
                initialize(instance, this);
        }

        return instance;
    }

    private static ServiceLifetime Lifetime(IReuse? reuse) => reuse?.Lifetime ?? ServiceLifetime.Transient;
}
