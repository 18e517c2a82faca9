using Acars.Configuration.Validation;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.App;

/// <summary>
/// Configuration for how the state engine operates
/// </summary>
public partial class StatesConfig : ObservableObject {
    /// <summary>
    /// Once you're greater than X seconds of being paused you're considered in a paused state rather than just a transient pause state
    /// </summary>
    public int MinimumPauseTime { get; set; }

    /// <summary>
    /// Only track airports within X miles to help avoid rubber banding
    /// </summary>
    public double AirportEnrouteDistance { get; set; }

    /// <summary>
    /// Distance in miles at takeoff when the plane is 'climbing'
    /// </summary>
    public double TOCDistance { get; set; }

    /// <summary>
    /// Distance in miles from arrival when the plane is nearing descent
    /// </summary>
    public double TODDistance { get; set; }
}
