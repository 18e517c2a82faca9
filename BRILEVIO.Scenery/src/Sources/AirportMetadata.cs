/*
 * Holds an airport's FAA code, ICAO code and identifier, each defaulting to empty.
 */
using System.Xml.Serialization;
using Serilog;
using BRILEVIO.Scenery.Scenery;

namespace BRILEVIO.Scenery.Sources;

internal class AirportMetadata
{
    public string FaaCode = "";
    public string Icao = "";
    public string Id = "";
}
