/*
 * Builds one telemetry record for each logged event of a pirep and wraps the simulator data sample
 * taken at that moment. The private Create gives the record and its AcarsDataRequest the same new
 * TelemetryId, takes the next order number from the pirep, and copies the pirep's current state
 * and actual distance. Latitude, longitude, heading, transponder and both time properties are read
 * through from AcarsData and are not stored separately. ShouldExport, Exported and ExportedAt hold
 * the export status, while ExportPending and ShouldSave are not mapped to the database.
 */
using Acars.Models.Client.Enums;
using Acars.Models.Keys;
using Acars.Models.SimClient;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Client;

[Index(nameof(PirepId))]
public class AcarsTelemetryPoint : Model
{
    /// <summary>
    /// Cache for LatLonPoint, filled on the first read from the lat/lon values at that time; later
    /// changes to AcarsData do not refresh it.
    /// </summary>
    private LatLonPoint? _latLonPoint;


    // Local database ID
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    [MaxLength(36)] public TelemetryId ExportId { get; set; }
    public int Order { get; set; }
    public bool ShouldExport { get; set; } = false;
    public bool Exported { get; set; } = false;
    [NotMapped]
    public bool ExportPending { get; set; } = false;
    public int PirepId { get; set; }
    public double Latitude => AcarsData.Latitude;
    public double Longitude => AcarsData.Longitude;
    public int Heading => AcarsData.Heading;
    public Length Distance { get; set; }
    public uint TransponderCode => AcarsData.TransponderCode;
    public PirepState State { get; set; }
    public AcarsLogType LogType { get; set; }
    public AcarsLogSubtype LogSubtype { get; set; }
    /// <summary>
    /// SimTime and RecordDateTime both return AcarsData.DateTime.
    /// </summary>
    public DateTimeOffset SimTime => AcarsData.DateTime;
    public DateTimeOffset CreatedAt { get; set; }
    public DateTimeOffset ExportedAt { get; set; }
    public DateTimeOffset RecordDateTime => AcarsData.DateTime;
    [NotMapped]
    public bool ShouldSave { get; set; } = true;
    [MaxLength(255)] public string Log { get; set; } = "";
    [MaxLength(36)] public string Phase { get; set; } = "";
    public AcarsDataRequest AcarsData { get; set; } = new();
    [JsonIgnore]
    public LatLonPoint LatLonPoint => _latLonPoint ?? (_latLonPoint = new LatLonPoint(Latitude, Longitude)).Value;


    /// <summary>
    /// Creates a point with a subtype and an empty log text.
    /// </summary>
    public static AcarsTelemetryPoint Create(Pirep pirep, AcarsLogType acarsLogType, AcarsDataRequest data, AcarsLogSubtype logSubtype = AcarsLogSubtype.None) => Create(pirep, acarsLogType, data, logSubtype, "");

    /// <summary>
    /// Creates a point with a log text and subtype None.
    /// </summary>
    public static AcarsTelemetryPoint Create(Pirep pirep, AcarsLogType acarsLogType, AcarsDataRequest data, string log) => Create(pirep, acarsLogType, data, AcarsLogSubtype.None, log);

    private static AcarsTelemetryPoint Create(Pirep pirep, AcarsLogType acarsLogType, AcarsDataRequest data, AcarsLogSubtype logSubtype, string log)
    {
        // Assign ONE id and use it in both places
        var evt = TelemetryId.New();
        // This writes into the caller's data object, so the sample and the telemetry point carry
        // the same id.
        data.Id = evt;

        // Each call takes a new value from pirep.IncrementTelemetryCounter(), so points get their
        // Order in the sequence they are created.
        return new AcarsTelemetryPoint
        {
            ExportId = evt,
            PirepId = pirep.Id,
            AcarsData = data,
            Order = pirep.IncrementTelemetryCounter(),
            LogType = acarsLogType,
            LogSubtype = logSubtype,
            State = pirep.State,
            Log = log,
            Distance = pirep.ActualDistance,
            Exported = false,
            ShouldSave = true,
            CreatedAt = DateTimeOffset.UtcNow
        };
    }
}
