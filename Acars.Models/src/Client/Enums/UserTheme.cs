/*
 * Names the theme choices System, Light and Dark, whose EnumMember and Description texts equal the
 * member names; JSON goes through UserThemeJsonConverter.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.Text.Json;

namespace Acars.Models.Client.Enums;

[JsonConverter(typeof(UserThemeJsonConverter))]
public enum UserTheme {

  [EnumMember(Value = "System"), Description("System")]
  System = 0,

  [EnumMember(Value = "Light"), Description("Light")]
  Light = 1,

  [EnumMember(Value = "Dark"), Description("Dark")]
  Dark = 2
}
