/*
 * Builds the airport list for a simulator from files produced by MakeRwys. A line-oriented
 * Runways.xml supplies airports and runways, while comma-separated files add runway widths, gates
 * and helipads. ReadScenery first loads the three CSV files into dictionaries keyed by airport, or
 * by airport plus runway. It then streams the XML, and ReadAirports merges the CSV data into each
 * airport when it reaches that airport's closing tag. The XML is read one trimmed line at a time
 * using string offsets, so each tag must sit on its own line.
 */
using System.Diagnostics;
using System.Globalization;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.Models.SimObjects.Enums;
using Macross.Json.Extensions;
using Nuke.Common.IO;
using Serilog;
using UnitsNet;
using BRILEVIO.Scenery.Errors;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;

namespace BRILEVIO.Scenery.Sources;

/// <inheritdoc />
public class MakeRwysReader : ISceneryReader
{
	/// <summary>
	///     RootDirectory containing runway and gates csv files
	/// </summary>
	public required AbsolutePath RootDirectory { get; init; }

	/// <summary>
	///     SimType of scenery read
	/// </summary>
	public required SimType SimType { get; init; }

	/// <inheritdoc />
	protected override IEnumerable<Airport> ReadScenery()
	{
		// Follow the runways.xml content as a base, add/replace data with fs_runways.csv and fs_gates.csv
		var runwaysXmlPath    = RootDirectory / "Runways.xml";
		var fsRunwaysCsvPath  = RootDirectory / "R5.csv"; // fs_runways.csv
		var fsGatesCsvPath    = RootDirectory / "G5.csv"; // fs_gates.csv
		// Unlike the other three files, helipads are optional: ReadHelipads returns an empty
		// dictionary when this file is absent.
		var fsHelipadsCsvPath = RootDirectory / "Helipads.csv"; // fs_helipads.csv

		if (!File.Exists(runwaysXmlPath))
		{
			var msg = $"{runwaysXmlPath} missing, re-run MakeRwys";
			if (SimType == SimType.FlightSimulator2024)
			{
				msg += ". Please place the files in the Community folder";
			}


			throw new SceneryFileMissingException(msg);
		}

		if (!File.Exists(fsRunwaysCsvPath))
		{
			var msg = $"{fsRunwaysCsvPath} missing, re-run MakeRwys";
			if (SimType == SimType.FlightSimulator2024)
			{
				msg += ". Please place the files in the Community folder";
			}


			throw new SceneryFileMissingException(msg);
		}

		if (!File.Exists(fsGatesCsvPath))
		{
			var msg = $"{fsGatesCsvPath} missing, re-run MakeRwys";
			if (SimType == SimType.FlightSimulator2024)
			{
				msg += ". Please place the files in the Community folder";
			}


			throw new SceneryFileMissingException(msg);
		}


		// Widths are keyed as "ICAO_NNd", which must match the key built in ReadAirports.
		var runwayData = RunwayData(fsRunwaysCsvPath);

		var fsGates = ReadGates(fsGatesCsvPath);

		var fsHelipads = ReadHelipads(fsHelipadsCsvPath);


		// Airports are keyed by ICAO, so if an ICAO block appears twice, only the later airport is
		// returned.
		return ReadAirports(runwaysXmlPath, runwayData, fsGates, fsHelipads).Values;
	}

	/// <summary>
	/// Walks Runways.xml as a two-level state machine. Lines outside an airport are ignored until
	/// an ICAO opening line. Inside an airport, runway blocks fill a Runway and the other tags fill
	/// the Airport through SetDetailByTag. The closing ICAO line attaches CSV widths, gates and
	/// helipads. A number that fails to parse throws out of this method.
	/// </summary>
	private static Dictionary<string, Airport> ReadAirports(AbsolutePath runwaysXmlPath,
	                                                        Dictionary<string, double> runwayData,
	                                                        Dictionary<string, GatesCollection> fsGates,
	                                                        Dictionary<string, HelipadsCollection> fsHelipads)
	{
		var airports = new Dictionary<string, Airport>();

		var stopwatch = new Stopwatch();
		stopwatch.Start();


		using (var reader = new StreamReader(runwaysXmlPath))
		{
			// inRunway is only meaningful while inICAO is true; runway tags outside an airport
			// fall through to airport details.
			var    inICAO    = false;
			var    inRunway  = false;
			Runway curRunway = null!;
			Airport curAirport = null!;
			// Temporary holders for ICAO position
			double tmpLat     = 0;
			double tmpLon     = 0;
			Latitude fsStartLat   = default;
			Longitude   fsStartLon = default;

			var curLight = new RunwayLightsInfo();
			while (!reader.EndOfStream)
			{
				var line = reader.ReadLine()?.Trim();

				if (string.IsNullOrEmpty(line))
				{
					continue;
				}

				// The tag name is the text between the leading '<' and the first '>', so closing
				// lines yield names such as "/Runway".
				var tagEnd     = line.IndexOf('>', 0);
				var tagName    = line.Substring(1, tagEnd - 1);
				// Reset on every line, so previousId only holds an id on an ICAO or Runway opening
				// line.
				var previousId = "";

				try
				{
					if (tagName.StartsWith("ICAO", StringComparison.Ordinal))
					{
						// Takes four characters at offset 10 and trims a trailing double quote, so
						// a three-character id that picks up its closing quote loses it. A line
						// too short for the offset is logged and skipped.
						previousId = line.Substring(10, 4).TrimEnd('\"');
					}
					else if (tagName.StartsWith("Runway", StringComparison.Ordinal))
					{
						previousId = line.Substring(12, 3).TrimEnd('\"');
					}
				}
				catch (Exception e)
				{
					Log.Error(e, "Error parsing {Line}", line);
					continue;
				}

				// The value is the text between the first '>' and the next '<'; a self-contained
				// opening tag with no following '<' yields an empty value.
				var valueStart = line.IndexOf('<', tagEnd + 1);
				var tagValue   = "";
				if (valueStart > 0)
				{
					tagValue = line.Substring(tagEnd + 1, valueStart - tagEnd - 1);
				}

				if (!inICAO)
				{
					if (line.StartsWith("<ICAO", StringComparison.Ordinal))
					{
						inICAO = true;

						// The XML gives no separate IATA code here, so the ICAO id fills both.
						curAirport = new Airport
						{
							ICAO = previousId,
							IATA = previousId
						};
						airports[previousId] = curAirport;
					}
				}
				else
				{
					// Widths, gates and helipads are merged only now, after all runways and MagVar
					// of the airport have been read.
					if (line == "</ICAO>")
					{
						inICAO = false;
						if (curAirport is not null)
						{
							foreach (var rwy in curAirport.Runways
							                              .ToList())
							{
								// Match ICAO-XX0L
								var num    = rwy.RunwayID.Number.ToString("00", CultureInfo.InvariantCulture);
								// Encodes the designator as one digit to form the CSV key. For
								// example, runway 9 Left at airport ABCD gives "09" + "1", looked
								// up as "ABCD_091".
								var letter = rwy.RunwayID.Designator switch
								{
									RunwayDesignator.None          => "0",
									RunwayDesignator.Left          => "1",
									RunwayDesignator.Right         => "2",
									RunwayDesignator.Center        => "3",
									RunwayDesignator.Water         => "4",

									_ => ""
								};
								var rwyId = num + letter;

								var fsRunwayId = $"{curAirport.ICAO}_{rwyId}";

								if (runwayData.TryGetValue(fsRunwayId, out var width))
								{
									// The CSV width is in feet; runways without a matching CSV row
									// keep their default width.
									rwy.Width = Length.FromFeet(width);
								}
							}

							// Each gate takes the airport's MagVar as read so far, so MagVar must
							// appear before the closing ICAO line.
							if (fsGates.TryGetValue(curAirport.ICAO, out var value))
							{
								foreach (var gate in value)
								{
									gate.ICAO   = curAirport.ICAO;
									gate.MagVar = curAirport.MagVar;
								}

								curAirport.Gates = value;
							}

							if (fsHelipads.TryGetValue(curAirport.ICAO, out var pads))
							{
								curAirport.Helipads = pads;
							}
						}
					}
					else if (line.StartsWith("<Runway", StringComparison.Ordinal))
					{
						inRunway = true;

						if (curAirport is not null)
						{
							// MagVar is copied when the Runway line is read, so an airport MagVar
							// appearing later in the block is not applied to earlier runways.
							curRunway = new Runway
							{
								MagVar = curAirport.MagVar,
								ICAO   = curAirport.ICAO
							};

							var rwyId = new RunwayId();
							try
							{
								// A trailing C, L, R or W, in either case, sets the designator and
								// is stripped, leaving the number. For example, "27R" becomes
								// Right and "27".
								var last = previousId.Last();
								switch (last)
								{
									case 'C' or 'c':
										rwyId.Designator = RunwayDesignator.Center;
										previousId       = previousId[..^1];
										break;
									case 'L' or 'l':
										rwyId.Designator = RunwayDesignator.Left;
										previousId       = previousId[..^1];
										break;
									case 'R' or 'r':
										rwyId.Designator = RunwayDesignator.Right;
										previousId       = previousId[..^1];
										break;
									case 'W' or 'w':
										rwyId.Designator = RunwayDesignator.Water;
										previousId       = previousId[..^1];
										break;
								}
							}
							catch (Exception e)
							{
								Log.Error(e, "Error getting runway id from {icao}", previousId);
								// An empty id makes Last() throw; the line is logged and skipped,
								// and no runway is added.
								continue;
							}

							curRunway.ICAO     = curAirport.ICAO;
							// The remaining id must parse as a byte; otherwise the exception is
							// not caught here.
							rwyId.Number       = byte.Parse(previousId, CultureInfo.InvariantCulture);
							curRunway.RunwayID = rwyId;
							curAirport.Runways.Add(curRunway);
						}
					}
					else if (inRunway && line == "</Runway>")
					{
						inRunway = false;
						if (curRunway is null)
						{
							continue;
						}
						// Lat/Lon set the runway location, and FSStartLat/FSStartLon set its
						// threshold.
						curRunway.SetLocation(tmpLat, tmpLon);
						curRunway.ThresholdLocation = new LatLonPoint(fsStartLat, fsStartLon);
					}
					else if (inRunway)
					{
						switch (tagName)
						{
							case "ClosedLanding":
							{
								if (curRunway is null) continue;
								// Only the exact uppercase "TRUE" closes the runway; any other
								// value leaves it open.
								curRunway.ClosedForLanding = tagValue == "TRUE";
							}
							break;
							case "ClosedTakeoff":
							{
								if (curRunway is null) continue;
								curRunway.ClosedForTakeoff = tagValue == "TRUE";
							}
							break;
							case "Def":
							{
								var def = tagValue;
								if (def == "Oil-treated")
								{
									def = "Oil_treated";
								}

								if (curRunway is null) continue;
								// "Oil-treated" is mapped to "Oil_treated" because an enum member
								// name cannot contain '-'. Any unknown surface becomes
								// Surface.Unknown.
								curRunway.Surface = Enum.TryParse(def, out Surface surfaceWorking) ? surfaceWorking : Surface.Unknown;
							}
							break;
							case "FSStartLat":
							{
								fsStartLat = new Latitude(double.Parse(tagValue, CultureInfo.InvariantCulture));
							}
							break;
							case "FSStartLon":
							{
								fsStartLon = new Longitude(double.Parse(tagValue, CultureInfo.InvariantCulture));
							}
							break;
							case "Hdg":
							{
								if (curRunway is null) continue;
								// Heading is magnetic and rounded to two decimals.
								curRunway.HeadingMagnetic = Math.Round(double.Parse(tagValue, CultureInfo.InvariantCulture), 2);
							}
							break;
							case "Len":
							{
								if (curRunway is null) continue;
								curRunway.Length = Length.FromFeet(double.Parse(tagValue, CultureInfo.InvariantCulture));
							}
							break;
							case "Lat":
							{
								tmpLat = double.Parse(tagValue, CultureInfo.InvariantCulture);
							}
							break;
							case "Lon":
							{
								tmpLon = double.Parse(tagValue, CultureInfo.InvariantCulture);
							}
							break;
							case "Strobes":
							{
								curLight.StrobeCount = int.Parse(tagValue, CultureInfo.InvariantCulture);
							}
							break;
							case "ThresholdOffset":
							{
								if (curRunway is null) continue;
								curRunway.ThresholdOffset = Length.FromFeet(double.Parse(tagValue, CultureInfo.InvariantCulture));
							}
							break;
							case "Touchdown":
							{
								curLight.HasTouchdownLights = tagValue == "TRUE";
							}
							break;
						}
					}
					else
					{
						// Any non-runway tag inside an airport block is treated as an airport
						// detail.
						SetDetailByTag(tagName, curAirport, tagValue);
					}
				}
			}
		}

		stopwatch.Stop();
		Log.Debug($"Read runways data in {stopwatch.Elapsed.HumanReadableTime()}");

		return airports;
	}

	/// <summary>
	/// Copies one airport-level tag value onto the airport. Unknown tags are ignored, and a null
	/// airport does nothing. Altitude is read in feet.
	/// </summary>
	private static void SetDetailByTag(string tagName, Airport? airport, string tagValue)
	{
		if (airport is null)
		{
			return;
		}

		switch (tagName)
		{
			case "Altitude":
			{
				airport.Altitude = Length.FromFeet(double.Parse(tagValue, CultureInfo.InvariantCulture));
			}
			break;
			case "City":
			{
				airport.City = tagValue;
			}
			break;
			case "Country":
			{
				airport.Country = tagValue;
			}
			break;
			case "File":
			{
				airport.SceneryFilePath = tagValue;
			}
			break;
			case "ICAOName":
			{
				airport.Name = tagValue;
			}
			break;
			case "Latitude":
			{
				var lat = double.Parse(tagValue, CultureInfo.InvariantCulture);
				airport.SetLatitude(lat);
			}
			break;
			case "Longitude":
			{
				var lon = double.Parse(tagValue, CultureInfo.InvariantCulture);
				airport.SetLongitude(lon);
			}
			break;
			case "MagVar":
			{
				airport.MagVar = double.Parse(tagValue, CultureInfo.InvariantCulture);
			}
			break;
			case "SceneryName":
			{
				airport.SceneryName = tagValue;
			}
			break;
			case "StateView":
			{
				airport.State = tagValue;
			}
			break;
		}
	}

	/// <summary>
	/// Reads runway widths from the runway CSV, which has no header handling. Each row is keyed by
	/// column 0, an underscore, and the characters at positions 1 to 3 of column 1. Column 8 is the
	/// width in feet.
	/// </summary>
	private static Dictionary<string, double> RunwayData(AbsolutePath runwaysCsvPath)
	{
		var stopwatch = new Stopwatch();
		stopwatch.Start();
		var runways = new Dictionary<string, double>();

		using (var stream = new FileStream(runwaysCsvPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096,
		                                   FileOptions.SequentialScan))
		using (var reader = new StreamReader(stream))
		{
			while (!reader.EndOfStream)
			{
				try
				{
					var cols = reader.ReadLine()?.Split(',');

					if (cols is null || cols.Length == 0) continue;
					if (string.IsNullOrEmpty(cols[0])) continue;

					// The three characters taken from column 1 must match the "NNd"
					// number-and-designator form built in ReadAirports.
					var id = $"{cols[0]}_{cols[1][1..4]}";

					var width = double.Parse(cols[8], CultureInfo.InvariantCulture);

					// Add throws on a repeated key, so the first row for a runway wins and the
					// later row is only logged.
					runways.Add(id, width);
				}
				catch (Exception e)
				{
					// A bad row, such as a short line or a non-numeric width, is logged and
					// skipped, and reading continues.
					Log.Error(e, "Error reading {File}", runwaysCsvPath);
				}
			}

			stopwatch.Stop();

			return runways;
		}
	}

	/// <summary>
	/// Groups gate rows by the airport id in column 0. A new collection starts whenever the id
	/// changes, so the rows for an airport must be contiguous; an id that reappears later makes Add
	/// throw. Parse errors are not caught.
	/// </summary>
	private static Dictionary<string, GatesCollection> ReadGates(AbsolutePath gatesPath)
	{
		var stopwatch = new Stopwatch();
		stopwatch.Start();

		using var stream = new FileStream(gatesPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096,
		                                  FileOptions.SequentialScan);
		var currentId = "XXXX";
		var dict      = new Dictionary<string, GatesCollection>();
		var gates     = new GatesCollection();

		using var reader = new StreamReader(stream);
		while (!reader.EndOfStream)
		{
			var cols = reader.ReadLine()?.Split(',');
			if (cols is null) continue;

			var gate = new Gate();

			var id = cols[0];
			if (id != currentId)
			{
				gates = [];
				dict.Add(id, gates);
				currentId = id;
			}

			var categoryName = cols[1];
			if (categoryName.Length > 0 && categoryName == "Park")
			{
				categoryName = "Parking";
			}

			// "Park" is renamed "Parking", and a category longer than one character is followed by
			// a space. For example, "Park" and "12" give "Parking 12", while "A" and "5" give
			// "A5".
			gate.Name = 
				(categoryName.Length > 0 ? categoryName + (categoryName.Length > 1 ? " " : "") : "") 
				+ cols[2];

			var lat = double.Parse(cols[3], CultureInfo.InvariantCulture);
			var lon = double.Parse(cols[4], CultureInfo.InvariantCulture);
			gate.SetLocation(lat,lon);


			// The gate radius is in meters, while the runway and helipad lengths are in feet.
			gate.Radius      = Length.FromMeters(double.Parse(cols[5], CultureInfo.InvariantCulture));
			gate.HeadingTrue = double.Parse(cols[6], CultureInfo.InvariantCulture);
			// The integer in column 7 is cast straight to GateType without checking it.
			gate.Type        = (GateType)int.Parse(cols[7], CultureInfo.InvariantCulture);
			gates.Add(gate);
		}

		stopwatch.Stop();
		return dict;
	}

	/// <summary>
	/// Groups helipad rows by the airport id in column 0, in the same contiguous way as ReadGates.
	/// Each pad is named by its position within its airport.
	/// </summary>
	private static Dictionary<string, HelipadsCollection> ReadHelipads(AbsolutePath helipadsCsvPath)
	{
		if (!helipadsCsvPath.FileExists())
		{
			Log.Warning("Could not find {path} file, skipping",helipadsCsvPath);
			// A missing file only produces a warning, so the scenery still loads without helipads.
			return [];
		}
		
		var timer    = new Stopwatch();
		var retValue = new Dictionary<string, HelipadsCollection>();
		var pads     = new HelipadsCollection();
		using var stream = new FileStream(helipadsCsvPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096,
		                                  FileOptions.SequentialScan);
		timer.Start();
		var n    = 0;
		var curr = "XXXX";

		using var reader = new StreamReader(stream);
		while (!reader.EndOfStream)
		{
			var cols = reader.ReadLine()?.Split(',');
			if (cols is null) continue;

			var pad = new Helipad();

			var id = cols[0];
			
			if (id != curr)
			{
				pads = new HelipadsCollection();
				retValue.Add(id, pads);
				curr = id;
				n    = 0;
			}

			// The counter restarts at each new airport, so the pads of each airport are named
			// "00", "01", and so on in file order.
			pad.Name = n.ToString("00", CultureInfo.InvariantCulture);

			var lat = double.Parse(cols[1], CultureInfo.InvariantCulture);
			var lon = double.Parse(cols[2], CultureInfo.InvariantCulture);
			pad.SetLocation(lat,lon);
			
			
			pad.AltitudeFeet = double.Parse(cols[3], CultureInfo.InvariantCulture);

			pad.HeadingTrue = double.Parse(cols[4], CultureInfo.InvariantCulture);

			pad.Length = Length.FromFeet(double.Parse(cols[5], CultureInfo.InvariantCulture));

			pad.Width = Length.FromFeet(double.Parse(cols[6], CultureInfo.InvariantCulture));

			// Unlike the XML runway surface, which is parsed by name, the helipad surface is an
			// integer cast to Surface.
			pad.Surface = (Surface)int.Parse(cols[7], CultureInfo.InvariantCulture);

			var type = int.Parse(cols[8], CultureInfo.InvariantCulture);
			// Column 8 packs the type into its low four bits and the closed flag into bit 5. For
			// example, 35 (0b10_0011) gives type 3 and Closed true.
			pad.Type =  (HelipadType)(type & 0b_1111);
	
			pad.Closed = (type & 0b_10_0000) == 0b_10_0000;
			pads.Add(pad);

			n++;
		}

		timer.Stop();
		return retValue;
	}
}
