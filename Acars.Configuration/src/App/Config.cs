/*
 * Groups the application's configuration sections under one root object; each section property
 * starts as null despite its non-nullable type, so it must be assigned before being read.
 */
using Acars.Configuration.Validation;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.App;

/// <summary>
/// The root configuration object
/// </summary>
public partial class Config : ObservableObject {
    public AppConfig App { get; set; } = default!;

    public LogConfig Logger { get; set; } = default!;

    public RealtimeConfig Realtime { get; set; } = default!;

    public RulesConfig Rules { get; set; } = default!;

    public SceneryScanConfig Scenery { get; set; } = default!;

    public StatesConfig States { get; set; } = default!;

    /// <summary>
    /// Holds the per-simulator sections, MsFs and XPlane.
    /// </summary>
    public SimConfig Sim { get; set; } = default!;
}
