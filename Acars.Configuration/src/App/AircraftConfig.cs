/*
 * Holds the fuel needed to start each engine type, with numeric defaults that configuration
 * binding can override.
 */
using Microsoft.Extensions.Configuration;

namespace Acars.Configuration.App;

public sealed class AircraftConfig
{
    public double PistonEngineFuelToStart { get; set; } = 2;
    public double TurboPropEngineFuelToStart { get; set; } = 2;
    public double JetEngineFuelToStart { get; set; } = 3;
}
