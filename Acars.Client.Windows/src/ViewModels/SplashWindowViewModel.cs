/*
 * Observable view model with no properties or state of its own.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.Client.Windows.ViewModels;

public class SplashWindowViewModel: ObservableObject
{
	public SplashWindowViewModel() {}
}
