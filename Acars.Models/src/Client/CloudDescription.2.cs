/*
 * Maps cloud cover to the METAR abbreviations FEW, SCT, BKN and OVC; Clear has an empty code.
 */
using System.ComponentModel;

namespace Acars.Models.Client;

public enum CloudDescription {

  [Description("")]
  Clear = 0,

  [Description("FEW")]
  Few = 1,

  [Description("SCT")]
  Scattered = 2,

  [Description("BKN")]
  Broken = 3,

  [Description("OVC")]
  Overcast = 4

}
