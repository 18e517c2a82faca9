/*
 * Helipad kinds; None is zero and therefore the default value.
 */
using Acars.Models.SimObjects.Enums;

namespace Acars.Models.SimObjects.Enums;

public enum HelipadType {
    None = 0,
    H = 1,
    Square = 2,
    Circle = 3,
    Medical = 4
}
