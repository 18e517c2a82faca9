// Stand-in for DryIoc.Microsoft.DependencyInjection (DryIocServiceProviderFactory): the host's services go
// into the container first, then the container's own registrations; the container's provider serves both.
using Microsoft.Extensions.DependencyInjection;

namespace DryIoc.Microsoft.DependencyInjection;

public class DryIocServiceProviderFactory : IServiceProviderFactory<Container>
{
    private readonly Container _container;

    public DryIocServiceProviderFactory(Container? container = null) => _container = container ?? new Container();

    public Container CreateBuilder(IServiceCollection services)
    {
        foreach (var descriptor in services)
            _container.Services.Add(descriptor);
        return _container;
    }

    public IServiceProvider CreateServiceProvider(Container containerBuilder) => containerBuilder.BuildServiceProvider();
}
