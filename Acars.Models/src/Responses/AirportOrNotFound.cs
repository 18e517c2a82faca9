using Acars.Models.Keys;
using Dunet;
using Airport = Acars.Models.SimObjects.Airport;

namespace Acars.Models.Responses;

[Union]
public partial record AirportOrNotFound
{
    public sealed partial record Found(Airport airport);

    public sealed partial record NotFound();
}
