using DryIoc;

namespace Acars.Client.Windows;

/// <summary>
/// The application's container, for code that XAML or attributes create without injection.
/// </summary>
public static class ContainerLocator
{
    public static IContainer Container { get; set; }

    public static T Get<T>() => Container.Resolve<T>();
}
