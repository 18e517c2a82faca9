/*
 * Finds the apt.dat files to read, then parses each one row by row and yields airports lazily as
 * the caller enumerates. ReadScenery skips any ICAO already yielded and stamps each remaining
 * airport with its pack name, file and add-on flag. ReadAptDat carries the current airport, the
 * last start location and the datum across rows, so data rows only count after a header row.
 * Finish places each airport once its rows end.
 */
using System.Globalization;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using Nuke.Common.IO;
using Serilog;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;

namespace BRILEVIO.Scenery.Sources;

/// <summary>
///     Reads X-Plane's airport data (apt.dat, version 1000 and later) under the simulator's root folder:
///     custom scenery packs first, in scenery_packs.ini order, then the global airports. The first pack that
///     defines an airport wins, as in the simulator.
/// </summary>
public class XPlaneDbReader : ISceneryReader
{
	/// <summary>
	///     X-Plane's install folder
	/// </summary>
	public required AbsolutePath RootPath { get; init; }

	private const string AptDat = "Earth nav data/apt.dat";

	/// <inheritdoc />
	protected override IEnumerable<Airport> ReadScenery()
	{
		// Listed up front so that an empty result throws before anything is read. Because this is
		// an iterator, the exception comes on the first MoveNext, not at the call.
		var files = AptDatFiles().ToList();
		if (files.Count == 0)
		{
			throw new FileNotFoundException($"No apt.dat found under {RootPath}");
		}

		var seen = new HashSet<string>();
		foreach (var (file, sceneryName, isAddon) in files)
		{
			Log.Debug("Reading {File}", file);
			foreach (var airport in ReadAptDat(file))
			{
				// The seen set compares ordinally and case-sensitively. A later duplicate is
				// skipped whole, so the first file's name, path and flag are kept.
				if (!seen.Add(airport.ICAO)) continue;
				airport.SceneryName = sceneryName;
				airport.SceneryFilePath = file;
				airport.IsAddonAirport = isAddon;
				yield return airport;
			}
		}
	}

	private IEnumerable<(AbsolutePath File, string SceneryName, bool IsAddon)> AptDatFiles()
	{
		var custom = RootPath / "Custom Scenery";
		if (custom.DirectoryExists())
		{
			// Only lines that start with SCENERY_PACK and a space are used, in file order. A
			// trailing slash is trimmed so that Name is the folder name. Without the ini, the
			// subfolders are taken alphabetically, ignoring case.
			var packsIni = custom / "scenery_packs.ini";
			var packs = packsIni.FileExists()
				? File.ReadLines(packsIni)
				      .Where(l => l.StartsWith("SCENERY_PACK ", StringComparison.Ordinal))
				      .Select(l => RootPath / l["SCENERY_PACK ".Length..].Trim().TrimEnd('/'))
				: custom.GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase);
			foreach (var pack in packs)
			{
				// Global Airports is held back here so that it is read below, last and not as an
				// add-on.
				if ((pack / AptDat).FileExists() && pack.Name != "Global Airports")
					yield return (pack / AptDat, pack.Name, true);
			}
		}

		// X-Plane 12 keeps the default airports in Global Scenery, X-Plane 11 in Custom Scenery and under Resources.
		foreach (var pack in new[] { RootPath / "Global Scenery" / "Global Airports", custom / "Global Airports", RootPath / "Resources" / "default scenery" / "default apt dat" })
		{
			// Each default location that exists is read, but the seen set keeps only the first
			// definition of each ICAO, so the order of this array decides between them.
			if ((pack / AptDat).FileExists())
				yield return (pack / AptDat, pack.Name, false);
		}
	}

	/// <summary>
	///     Reads one apt.dat: rows 1/16/17 start an airport, 100/101 are runways (one per end), 102 helipads,
	///     1300/1301 (and the older 15) start locations, 1302 metadata.
	/// </summary>
	internal static IEnumerable<Airport> ReadAptDat(AbsolutePath file)
	{
		Airport? airport = null;
		Gate? lastGate = null;
		double? datumLat = null, datumLon = null;

		foreach (var line in File.ReadLines(file))
		{
			// A null separator array splits on any whitespace. Dropping empty entries keeps the
			// column indexes stable across runs of spaces.
			var cols = line.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
			if (cols.Length == 0) continue;

			switch (cols[0])
			{
				// A header row or the 99 end row first yields the airport built so far. A 99 row
				// starts no new airport. A header with fewer than five columns leaves airport
				// null, so every row up to the next header is ignored.
				case "1" or "16" or "17" or "99":
					if (airport is not null) yield return Finish(airport, datumLat, datumLon);
					airport = null;
					lastGate = null;
					datumLat = datumLon = null;
					if (cols[0] != "99" && cols.Length >= 5)
					{
						airport = new Airport
						{
							ICAO = cols[4],
							Name = string.Join(' ', cols.Skip(5)),
							Altitude = Length.FromFeet(Num(cols[1])),
						};
					}
					break;
				// Each runway end takes four columns (id, latitude, longitude, displaced metres),
				// at 8-11 and 17-20. Column 1 is the width in metres.
				case "100" when airport is not null && cols.Length >= 26:
					AddRunwayPair(airport, Length.FromMeters(Num(cols[1])), ToSurface(cols[2]),
					              cols[8], Num(cols[9]), Num(cols[10]), Num(cols[11]),
					              cols[17], Num(cols[18]), Num(cols[19]), Num(cols[20]));
					break;
				case "101" when airport is not null && cols.Length >= 9:
					AddRunwayPair(airport, Length.FromMeters(Num(cols[1])), Surface.Water,
					              cols[3], Num(cols[4]), Num(cols[5]), 0,
					              cols[6], Num(cols[7]), Num(cols[8]), 0);
					break;
				case "102" when airport is not null && cols.Length >= 8:
				{
					var pad = new Helipad
					{
						Name = cols[1],
						ICAO = airport.ICAO,
						HeadingTrue = Num(cols[4]),
						Length = Length.FromMeters(Num(cols[5])),
						Width = Length.FromMeters(Num(cols[6])),
						Surface = ToSurface(cols[7]),
						AltitudeFeet = airport.Altitude.Feet,
						Type = HelipadType.H,
					};
					pad.SetLocation(Num(cols[2]), Num(cols[3]));
					airport.Helipads.Add(pad);
					break;
				}
				// Columns 1-4 are latitude, longitude, true heading and type. Column 5 is skipped,
				// so the name starts at column 6 and is empty when absent.
				case "1300" when airport is not null && cols.Length >= 5:
					lastGate = AddGate(airport, Num(cols[1]), Num(cols[2]), Num(cols[3]), cols[4],
					                   string.Join(' ', cols.Skip(6)));
					break;
				case "15" when airport is not null && cols.Length >= 4:
					lastGate = AddGate(airport, Num(cols[1]), Num(cols[2]), Num(cols[3]), "misc",
					                   string.Join(' ', cols.Skip(4)));
					break;
				// This row refines only the last start location. lastGate is cleared at each
				// header, so a 1301 row with no start location before it is ignored.
				case "1301" when lastGate is not null && cols.Length >= 2:
					// ICAO aircraft size code A-F: the radius is half the largest wingspan of the code.
					lastGate.Radius = Length.FromMeters(WingspanMeters(cols[1]) / 2);
					// Only locations typed gate are resized by class: for example, code E gives
					// Gate_Heavy and a 32.5 m radius. Ramp types keep their type.
					if (lastGate.Type == GateType.Gate_Medium)
						lastGate.Type = cols[1] switch { "A" or "B" => GateType.Gate_Small, "C" => GateType.Gate_Medium, _ => GateType.Gate_Heavy };
					break;
				case "1302" when airport is not null && cols.Length >= 3:
					SetMetadata(airport, cols[1], string.Join(' ', cols.Skip(2)), ref datumLat, ref datumLon);
					break;
			}
		}

		// Yields the last airport when the file has no 99 row. After a 99 row, airport is already
		// null, so nothing is yielded twice.
		if (airport is not null) yield return Finish(airport, datumLat, datumLon);
	}

	private static Airport Finish(Airport airport, double? datumLat, double? datumLon)
	{
		// The datum is used only when both coordinates were given. Otherwise, a runway with ends
		// at latitudes 10.00 and 10.02 averages to 10.01. Failing that, the first helipad and then
		// the first gate are used, and with none the location stays unset.
		if (datumLat is not null && datumLon is not null)
		{
			airport.SetLocation(datumLat.Value, datumLon.Value);
		}
		else if (airport.Runways.Count > 0)
		{
			// Without a datum the airport sits at the middle of its runway ends.
			airport.SetLocation(airport.Runways.Average(r => r.StartLocation.Latitude),
			                    airport.Runways.Average(r => r.StartLocation.Longitude));
		}
		else if (airport.Helipads.Count > 0)
		{
			airport.SetLocation(airport.Helipads[0].Location.Latitude, airport.Helipads[0].Location.Longitude);
		}
		else if (airport.Gates.Count > 0)
		{
			airport.SetLocation(airport.Gates[0].Location.Latitude, airport.Gates[0].Location.Longitude);
		}

		return airport;
	}

	private static void SetMetadata(Airport airport, string key, string value, ref double? datumLat, ref double? datumLon)
	{
		switch (key)
		{
			case "iata_code": airport.IATA = value; break;
			case "faa_code": airport.FaaCode = value; break;
			case "city": airport.City = value; break;
			case "country": airport.Country = value; break;
			case "state": airport.State = value; break;
			case "datum_lat": datumLat = Num(value); break;
			case "datum_lon": datumLon = Num(value); break;
			case "transition_alt": airport.TransitionAltitude = Length.FromFeet(Num(value)); break;
			case "transition_level": airport.TransitionLevel = Length.FromFeet(Num(value)); break;
		}
	}

	private static void AddRunwayPair(Airport airport, Length width, Surface surface,
	                                  string id1, double lat1, double lon1, double displaced1,
	                                  string id2, double lat2, double lon2, double displaced2)
	{
		var end1 = new LatLonPoint(lat1, lon1);
		var end2 = new LatLonPoint(lat2, lon2);
		// Both ends share the great-circle length and face each other. Ends at (0,0) and (0,0.01)
		// give about 1112 m, with headings 90 and 270.
		var length = end1.DistanceFrom(end2);
		AddRunway(airport, id1, end1, end1.BearingTo(end2), length, width, surface, displaced1);
		AddRunway(airport, id2, end2, end2.BearingTo(end1), length, width, surface, displaced2);
	}

	private static void AddRunway(Airport airport, string id, LatLonPoint start, double headingTrue, Length length,
	                              Length width, Surface surface, double displacedMeters)
	{
		// An id that does not parse skips only this end, with a warning. The other end of the pair
		// is still added.
		if (ParseRunwayId(id) is not { } runwayId)
		{
			Log.Warning("Skipping runway {Id} at {Icao}", id, airport.ICAO);
			return;
		}

		// Magnetic heading is the true heading minus the airport's MagVar at the time the row is
		// read, rounded to two decimals. For example, 90 with MagVar 3 gives 87.
		var runway = new Runway
		{
			ICAO = airport.ICAO,
			RunwayID = runwayId,
			MagVar = airport.MagVar,
			HeadingMagnetic = Math.Round(headingTrue - airport.MagVar, 2),
			Length = length,
			Width = width,
			Surface = surface,
			ThresholdOffset = Length.FromMeters(displacedMeters),
		};
		runway.SetLocation(start);
		runway.ThresholdLocation = start.OffsetBy(headingTrue, runway.ThresholdOffset);
		airport.Runways.Add(runway);
	}

	private static readonly string[] CompassIds = ["N", "NE", "E", "SE", "S", "SW", "W", "NW"];

	/// <summary>
	///     "09L" gives 9 Left; compass ids (N, NE ... NW) are numbers 37 to 44.
	/// </summary>
	internal static RunwayId? ParseRunwayId(string id)
	{
		// Compass ids are checked first, so a lone W is West (43), while 18W is 18 Water.
		var compass = Array.IndexOf(CompassIds, id.ToUpperInvariant());
		if (compass >= 0) return new RunwayId { Number = (byte)(37 + compass) };

		var designator = char.ToUpperInvariant(id[^1]) switch
		{
			'L' => RunwayDesignator.Left,
			'R' => RunwayDesignator.Right,
			'C' => RunwayDesignator.Center,
			'W' => RunwayDesignator.Water,
			_ => RunwayDesignator.None,
		};
		// The last character is stripped only when it is a designator. NumberStyles.None rejects
		// signs and spaces, and values above 255 fail; both cases give null.
		var number = designator == RunwayDesignator.None ? id : id[..^1];
		return byte.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out var n)
			? new RunwayId { Number = n, Designator = designator }
			: null;
	}

	private static Gate AddGate(Airport airport, double lat, double lon, double headingTrue, string type, string name)
	{
		// Radius starts at 18 m, half the code C wingspan, until a 1301 row sets it. Any type
		// other than gate or tie_down becomes Ramp_GA.
		var gate = new Gate
		{
			ICAO = airport.ICAO,
			Name = name,
			HeadingTrue = headingTrue,
			MagVar = airport.MagVar,
			Radius = Length.FromMeters(WingspanMeters("C") / 2),
			Type = type switch
			{
				"gate" => GateType.Gate_Medium,
				"tie_down" => GateType.Ramp_GA_Small,
				_ => GateType.Ramp_GA,
			},
		};
		gate.SetLocation(lat, lon);
		airport.Gates.Add(gate);
		return gate;
	}

	private static double WingspanMeters(string sizeCode) => sizeCode switch
	{
		"A" => 15,
		"B" => 24,
		"C" => 36,
		"D" => 52,
		"E" => 65,
		_ => 80,
	};

	/// <summary>
	///     apt.dat surface codes: 1 asphalt, 2 concrete, 3 grass, 4 dirt, 5 gravel, 12 lakebed, 13 water,
	///     14 snow/ice, 15 transparent; 20-38 are asphalt and 50-57 concrete shades.
	/// </summary>
	private static Surface ToSurface(string code) => int.TryParse(code, CultureInfo.InvariantCulture, out var c)
		? c switch
		{
			1 or (>= 20 and <= 38) => Surface.Asphalt,
			2 or (>= 50 and <= 57) => Surface.Concrete,
			3 => Surface.Grass,
			4 => Surface.Dirt,
			5 => Surface.Gravel,
			12 => Surface.Clay,
			13 => Surface.Water,
			14 => Surface.Snow,
			_ => Surface.Unknown,
		}
		: Surface.Unknown;

	/// <summary>
	/// Throws on a malformed number, which stops reading the file and reaches the enumerating
	/// caller.
	/// </summary>
	private static double Num(string value) => double.Parse(value, CultureInfo.InvariantCulture);
}
