namespace Acars.Configuration.App;

/// <summary>
/// Simulator specific configuration wrapper.
/// </summary>
public sealed class SimConfig
{
    /// <summary>
    /// Both simulator sections always exist, whichever simulator is selected.
    /// </summary>
    public MsFsConfig MsFs { get; set; } = new();
    public XPlaneConfig XPlane { get; set; } = new();
}
