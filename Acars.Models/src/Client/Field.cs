/*
 * Field is a name and value pair whose Value setter clears Exported, so any change marks it for
 * export again. The static Create overloads format typed values as strings: for example, 3.14159
 * becomes "3.14", a Length is written in nautical miles, and an Airport is written as its ICAO.
 * FieldCollection keeps one field per name. Add skips null or empty values, trims the text and
 * logs it. When a field with that name already exists, Add updates it instead of adding a second
 * one. QuietScope turns off that logging for the current async flow until the returned object is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using Acars.Models.Keys;
using Acars.Models.SimObjects;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.Models.Client;

[Table("fields")]
public class Field : Model
{

    #region Json
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [JsonIgnore(Condition = JsonIgnoreCondition.Always)]
    public int Id { get; set; }

    [JsonPropertyName("name")]
    [MaxLength(50)]
    public string Name { get; set; } = "";

    private string _value = "";
    [JsonPropertyName("value")]
    [MaxLength(50)]
    public string Value
    {
        get => _value;
        set{
            _value = value;
            Exported = false;
        }
    }


    [JsonIgnore]
    public bool Exported { get; set; }

    #endregion

    
    [JsonIgnore]
    [MaxLength(50)]
    public PirepId RemoteId { get; set; } = PirepId.None;
    public static Field Create(string name, int value) => Create(name, $"{value}");
    /// <summary>
    /// Interpolation uses the current culture, so the decimal separator may be a comma.
    /// </summary>
    public static Field Create(string name, double value) => Create(name, $"{value:F2}");
    public static Field Create(string name, DateTimeOffset value) => Create(name, value.ToIso8601());
    public static Field Create(string name, UnitsNet.Length value) => Create(name, $"{value.NauticalMiles:F2}");
    public static Field Create(string name, UnitsNet.Mass value) => Create(name, $"{value.Pounds:F2}");
    public static Field Create(string name, UnitsNet.Speed value) => Create(name, $"{value.Knots:F2}");
    /// <summary>
    /// Only the Minutes and Seconds components are written, so 1 h 5 min 3 s becomes "5m 3s".
    /// </summary>
    public static Field Create(string name, TimeSpan value) => Create(name, $"{value.Minutes}m {value.Seconds}s");
    public static Field Create(string name, Airport value) => Create(name, $"{value.ICAO}");
    public static Field Create(string name, Gate value) => Create(name, $"{value.ToString()}");
    public static Field Create(string name, Runway value) => Create(name, $"{value.RunwayID}");
    public static Field Create(string name, string value) => new Field{Name = name, Value = value, Exported = false};

}

public class FieldCollection : List<Field>
{
    /// <summary>
    /// Saves the current flag, sets it to true and returns an object that restores the saved value.
    /// Nested scopes therefore unwind correctly when they are disposed in order. Because the flag
    /// is AsyncLocal, only the calling async flow is muted.
    /// </summary>
    public static IDisposable QuietScope()
    {
        var previous = Quiet.Value;
        Quiet.Value = true;
        return new RestoreQuiet(previous);
    }
    private static readonly object Lock = new();
    private static readonly AsyncLocal<bool> Quiet = new AsyncLocal<bool>();

    private sealed class RestoreQuiet : IDisposable
    {
        private readonly bool previous;
        public RestoreQuiet(bool previous) => this.previous = previous;
        public void Dispose() => Quiet.Value = previous;
    }

    /// <summary>
    /// Matches Name exactly and skips null entries.
    /// </summary>
    public Field? this[string name] => this.FirstOrDefault(field => field?.Name == name);

    /// <summary>
    /// Returns the existing field with its value replaced. If none exists, it returns a new Field
    /// without adding it to the list.
    /// </summary>
    public Field Create(string name, string value)
    {
        var f = this[name] ?? new Field{ Name = name};
        f.Value = value;
        f.Exported = false;
        return f;
    }

    /// <summary>
    /// Replaces the value of an existing field of that name in place.
    /// </summary>
    public void Update(string name, string value)
    {
        var f = this[name] ?? new Field{ Name = name};
        f.Value = value;
        f.Exported = false;
    }

    /// <summary>
    /// A null or empty value is ignored and no field is created.
    /// </summary>
    public void Add(string key, string value)
    {
        if (string.IsNullOrEmpty(value)) return;
        Add(Field.Create(key, value));
    }

    public void Add(Field item)
    {
        if (string.IsNullOrEmpty(item.Value)) return;

        // The value is trimmed before logging and comparison, so "  X " is stored as "X".
        item.Value = item.Value.Trim();

        if (!Quiet.Value) // <-- only log when NOT quiet
            Serilog.Log.Information("Field: {name}={value}", item.Name, item.Value);
        // The name lookup is exact, but the value comparison below ignores case. Replacing "abc"
        // with "ABC" therefore keeps the old text and its Exported state.
        var existing = this.FirstOrDefault(f => f?.Name == item.Name);
        if (existing is not null)
        {
            if (!existing.Value.EqualsOrdinalIgnoreCase(item.Value))
            {
                existing.Value = item.Value;
                existing.Exported = false;
            }
            return;
        }
        base.Add(item);
    }

    /// <summary>
    /// Each element goes through Add, so empty values are skipped and duplicate names update the
    /// existing field.
    /// </summary>
    public void AddRange(Field[] fields)
    {
        foreach (var field in fields)
            Add(field);
    }
}
