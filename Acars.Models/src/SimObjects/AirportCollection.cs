using System.Globalization;

namespace Acars.Models.SimObjects;

public class AirportCollection : List<Airport>
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="AirportCollection" /> class.
    /// </summary>
    public AirportCollection()
    {
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="AirportCollection" /> class.
    /// </summary>
    public AirportCollection(IEnumerable<Airport> airports) : base(airports)
    {
    }

    /// <summary>
    /// Gets the airport matching the given ICAO, IATA or FAA code.
    /// </summary>
    public Airport this[string ICAO] => FindByAnyId(ICAO.ToUpperInvariant());

    /// <summary>
    /// Finds the airport whose ICAO, IATA or FAA code matches the given id.
    /// </summary>
    public Airport FindByAnyId(string id)
    {
        var findIcao = id.ToUpper(CultureInfo.InvariantCulture);
        // Stored codes are compared exactly, so they must already be upper case. Returns null when
        // nothing matches, and the first match when codes clash.
        return Find(ap => ap.ICAO == findIcao || ap.IATA == findIcao || ap.FaaCode == findIcao);
    }
}
