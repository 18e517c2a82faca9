using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Mappers;
using Acars.Models.Keys;
using Acars.Models.SimBrief;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Aircraft = Acars.Models.Client.Aircraft;

namespace Acars.Tests.Models;

/// <summary>
/// PirepMapper.PirepToDto and AcarsMapper.AcarsToDto, which hand the PIREP and telemetry to the
/// scripts; also the PIREP's field collection and flight clock.
/// </summary>
public class PirepMapperTests
{
    [Fact]
    public void PirepToDto_maps_ids_generated_properties_and_the_simbrief_plan()
    {
        var plan = new FlightPlan(new Airport("EDDF", 50.03, 8.57), new Airport("KJFK", 40.64, -73.78));
        plan.SetSimbriefFlightPlan(new SimBriefFlightPlan
        {
            Params = new Params { Airac = "2401", Units = "kgs" },
            General = new General { FlightNumber = "400" },
            Origin = new Location { IcaoCode = "EDDF" },
            Fuel = new Fuel { Extra = 1200 },
            Navlog = new Navlog { Fix = [new Fix { Ident = "TOBAK", Latitude = 50.2, Longitude = 7.9, Stage = "CLB" }] },
        });
        var pirep = new Pirep
        {
            RemoteId = PirepId.From("p-17"),
            Flight = new Flight { Id = 42 },
            Aircraft = new Aircraft { Icao = "A320", Ident = "D-AIPA" },
            State = PirepState.Enroute,
            FlightType = "J",
            Features = new AcarsStartRequest(),
            FlightPlan = plan,
        };

        var dto = new PirepMapper().PirepToDto(pirep);

        Assert.Equal(("p-17", "42"), (dto.id, dto.flightId));
        Assert.Equal(("A320", "D-AIPA"), (dto.aircraft.icao, dto.aircraft.ident));
        Assert.Equal(PirepState.Enroute, dto.state);
        // The plan's only fix is the current one, so there is no next point.
        Assert.Null(dto.flightPlan!.nextPoint);
        var ofp = dto.flightPlan!.simBriefFlightPlan;
        Assert.Equal(("2401", "kgs", "EDDF", 1200), (ofp.meta.airac, ofp.meta.units, ofp.origin.icaoCode, ofp.fuel.extra));
        Assert.Equal(("TOBAK", 50.2, "CLB"), (ofp.navlog.fix[0].ident, ofp.navlog.fix[0].latitude, ofp.navlog.fix[0].stage));
    }

    [Fact]
    public void AcarsToDto_maps_the_logo_lights()
    {
        var dto = new AcarsMapper().AcarsToDto(new AcarsDataRequest { LogoLights = true });

        Assert.True(dto.logoLights);
    }

    [Fact]
    public void PirepFields_set_again_with_the_same_value_stay_one_entry()
    {
        var pirep = new Pirep();
        pirep.PirepFields.Add("Gate", "A12");
        pirep.PirepFields.Add("Gate", "A12");
        pirep.PirepFields.Add("Gate", "B3");

        Assert.Equal("B3", Assert.Single(pirep.PirepFields).Value);
    }

    [Fact]
    public void Clock_counts_taxi_in_and_stops_at_on_block()
    {
        var pirep = new Pirep();
        var t0 = new DateTimeOffset(2024, 1, 1, 10, 0, 0, TimeSpan.Zero);
        pirep.Clock.Observe(PirepState.Landed, t0);
        pirep.Clock.Observe(PirepState.TaxiIn, t0.AddMinutes(10));
        pirep.Clock.Observe(PirepState.OnBlock, t0.AddMinutes(15));
        pirep.Clock.Observe(PirepState.Arrived, t0.AddMinutes(20));

        Assert.Equal(TimeSpan.FromMinutes(15), pirep.Clock.GetElapsedTime(t0.AddMinutes(60)));
    }
}
