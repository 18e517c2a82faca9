using CommunityToolkit.Mvvm.ComponentModel;

namespace Acars.Configuration.App;

/// <summary>
/// Configuration for the active <see cref="Acars.Models.Rule"/> objects
/// </summary>
public partial class RulesConfig : ObservableObject {
    /// <summary>
    /// How many seconds to wait between <see cref="Acars.Models.Rule"/> evaluations
    /// </summary>
    public int EvaluationInterval { get; set; }
}
