/*
 * Adds the WPF UI navigation page provider to the service collection used by the Windows client.
 */
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.DependencyInjection;

namespace Acars.Client.Windows;

public static class ConfigureServices
{
    public static IServiceCollection ConfigureWindowsClientServices(this IServiceCollection services)
    {
        services.AddNavigationViewPageProvider();

        return services;
    }
}
