/*
 * Runway designator suffixes; the Descriptions hold the suffix text, for example "L" for Left and
 * an empty string for None.
 */
using System.ComponentModel;

namespace Acars.Models.SimObjects.Enums;

public enum RunwayDesignator {
  [Description("")]
  None = 0,
  [Description("L")]
  Left = 1,
  [Description("R")]
  Right = 2,
  [Description("C")]
  Center = 3,
  [Description("W")]
  Water = 4,
  [Description("A")]
  A = 5,
  [Description("B")]
  B = 6,
  [Description("Last")]
  Last = 7
}
