/*
 * Lists the value types a feature may hold, each with a lowercase Description key such as
 * int_array; TsStringEnum and TsFile target defs.ts.
 */
using System.ComponentModel;
using Reinforced.Typings.Attributes;
using TypescriptGenerator;

namespace Acars.Models.SimClient.Enums;

[TsStringEnum(Name = "FeatureType")]
[TsFile("defs.ts")]
public enum FeatureType {
    [Description("bool")]
    Bool = 0,
    [Description("int")]
    Int = 1,
    [Description("number")]
    Number = 2,
    [Description("int_array")]
    IntArray = 3,
    [Description("number_array")]
    NumberArray = 4,
    [Description("byte")]
    Byte = 5,
}
