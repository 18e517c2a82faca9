using System;
using System.ComponentModel;

namespace Acars.Models.Client;

/// <summary>
/// Precipitation types.
/// They can be joined together.
/// For example : +TSRASN for
/// a heavy thunderstorm and a mix of rain and snow.
/// </summary>
[Flags]
public enum PrecipitationType {

  /// <summary>
  /// Bits combine: Rain plus Snow is 1 + 2 = 3.
  /// </summary>
  [Description("")]
  None = 0,

  [Description("RN")]
  Rain = 1 << 0,

  [Description("SN")]
  Snow = 1 << 1,

  [Description("IC")]
  Ice = 1 << 2,

  [Description("DZ")]
  Drizzle = 1 << 3,

  [Description("GR")]
  Hail = 1 << 4
}
