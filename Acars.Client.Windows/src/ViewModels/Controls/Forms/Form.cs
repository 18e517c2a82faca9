using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.Client.Windows.ViewModels.Controls.Forms;

/// <summary>
/// Base of the view models' forms: validation of the annotated properties, with the whole-form check
/// open to the view model that owns the form.
/// </summary>
public abstract class Form : ObservableValidator
{
    public new void ValidateAllProperties() => base.ValidateAllProperties();
}
