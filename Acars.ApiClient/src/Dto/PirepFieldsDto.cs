/*
 * Merges the name/value pairs of Field and PirepField items into one dictionary that serializes as
 * "fields", while the source lists are kept aside and left out of the JSON. A repeated name
 * overwrites the earlier value, so a PirepField wins over a Field of the same name.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;

namespace Acars.ApiClient.Dto;

/// <summary>
/// Represents PirepField objects send as dynamic JSON.
/// </summary>
public record PirepFieldsDto : AbstractAcarsUpdate
{
    private readonly IReadOnlyList<Field> _fields;
    private readonly IReadOnlyList<PirepField> _pirepFields;

    private Dictionary<string, string?> _fieldDict;

    [JsonConstructor]
    public PirepFieldsDto()
    {
        _fields = Array.Empty<Field>();
        _pirepFields = Array.Empty<PirepField>();
        Fields = new Dictionary<string, string?>();
    }

    public PirepFieldsDto(Pirep pirep)
    {
        _fields = Array.Empty<Field>();
        Fields = new Dictionary<string, string?>();
        AddFields(pirep.Fields);
        _pirepFields = Array.Empty<PirepField>();
        // Added after pirep.Fields, so a PirepField with the same name replaces that Field's
        // value; this constructor leaves both source lists empty.
        AddFields(pirep.PirepFields);
    }

    public PirepFieldsDto(IReadOnlyList<Field> fields, IReadOnlyList<PirepField> pirepFields)
    {
        _fields = fields;
        _pirepFields = pirepFields;
        Fields = new Dictionary<string, string?>();
        AddFields(fields);
        AddFields(pirepFields);
    }

    [JsonPropertyName("fields")]
    public Dictionary<string, string?> Fields
    {
        get => _fieldDict;
        set => _fieldDict = value;
    }

    [JsonIgnore]
    public IReadOnlyList<Field> SourceFields => _fields;

    [JsonIgnore]
    public IReadOnlyList<PirepField> SourcePirepFields => _pirepFields;

    public int Count => Fields.Count;

    public void AddFields(IEnumerable<Field> fields)
    {
        // The indexer assignment overwrites a duplicate name instead of throwing as Add would.
        foreach (var field in fields) Fields[field.Name] = field.Value;
    }

    public void AddFields(IEnumerable<PirepField> fields)
    {
        foreach (var field in fields) Fields[field.Name] = field.Value;
    }
}
