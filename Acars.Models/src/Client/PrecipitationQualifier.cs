using System;
using System.ComponentModel;

namespace Acars.Models.Client;

/// <summary>
/// Types of additional precipitation qualifiers.
/// Qualifiers are transmitted only when needed.
/// Qualifiers can be joined, for example "MIFZ" for shallow freezing fog.
/// </summary>
[Flags]
public enum PrecipitationQualifier {

  /// <summary>
  /// Bits combine; None adds nothing, and a combined value has no single description. Shallow plus
  /// Freezing is 4 + 8 = 12.
  /// </summary>
  [Description("")]
  None = 0,

  /// <summary>
  /// Patches
  /// </summary>
  [Description("BC")]
  Patchy = 1 << 0,

  /// <summary>
  /// Blowing
  /// </summary>
  [Description("BL")]
  Blowing = 1 << 1,

  /// <summary>
  /// Shallow
  /// </summary>
  [Description("MI")]
  Shallow = 1 << 2,

  /// <summary>
  /// Freezing
  /// </summary>
  [Description("FZ")]
  Freezing = 1 << 3,

  /// <summary>
  /// Partial
  /// </summary>
  [Description("PR")]
  Partial = 1 << 4,

  /// <summary>
  /// Showers
  /// </summary>
  [Description("SH")]
  Showers = 1 << 5,

  /// <summary>
  /// Thunderstorm
  /// </summary>
  [Description("TS")]
  Thunderstorm = 1 << 6
}
