namespace BRILEVIO.Scenery.Scenery;

/// <summary>
/// How MSFS scenery is scanned.
/// </summary>
public enum MsFsScanMode
{
    /// <summary>Airports come from the simulator through the WASM module only.</summary>
    WasmOnly = 0,
}
