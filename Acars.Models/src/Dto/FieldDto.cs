using Reinforced.Typings.Attributes;
namespace Acars.Models.Dto;

/// <summary>
///     Form field
/// </summary>
[TsFile(path: "types/types.d.ts"),
 TsInterface(Name = "Field", Namespace = "Acars", AutoI = false)]
public record FieldDto
{
    /// <summary>
    ///     Field name/label
    /// </summary>
    public string name { get; set; } = "";

    /// <summary>
    ///     Field value
    /// </summary>
    public string value { get; set; } = "";
}
