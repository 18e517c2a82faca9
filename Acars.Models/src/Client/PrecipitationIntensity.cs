/*
 * Maps intensity to METAR prefixes: Slight and Light share "-", Heavy gets "+", and Moderate has
 * none.
 */
using System.ComponentModel;

namespace Acars.Models.Client;

public enum PrecipitationIntensity {

  [Description("")]
  None = 0,

  [Description("-")]
  Slight = 1,

  [Description("-")]
  Light = 2,

  [Description("")]
  Moderate = 3,

  [Description("+")]
  Heavy = 4
}
