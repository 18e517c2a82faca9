using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Acars.Configuration.App;

/// <summary>
/// Configuration for log tracing and analytics
/// </summary>
public partial class LogConfig : ObservableObject {
    /// <summary>
    /// If greater than zero (and less than or equal to 100) will sample the top X% of transactions
    /// </summary>
    public double TraceSampleRate { get; set; }
}
