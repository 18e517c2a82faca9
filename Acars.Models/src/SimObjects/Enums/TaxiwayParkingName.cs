/*
 * Lists the kinds of taxiway parking spot: generic parking, the eight compass-point parking areas,
 * gates and docks, and lettered gates A to Z. Each member carries a Description attribute that
 * holds its readable label. The numbers run without gaps from 0 to 37 and tie each value to its
 * name, so renumbering a member would change which name an existing number maps back to.
 */
using System.ComponentModel;

namespace Acars.Models.SimObjects.Enums;

public enum TaxiwayParkingName
{
    [Description("")]
    None = 0,

    [Description("Parking")]
    Parking = 1,

    [Description("North Parking")]
    North_Parking = 2,

    [Description("Northeast Parking")]
    NorthEast_Parking = 3,

    [Description("East Parking")]
    East_Parking = 4,

    [Description("Southeast Parking")]
    SouthEast_Parking = 5,

    [Description("South Parking")]
    South_Parking = 6,

    [Description("Southwest Parking")]
    SouthWest_Parking = 7,

    [Description("West Parking")]
    West_Parking = 8,

    [Description("Northwest Parking")]
    NorthWest_Parking = 9,

    [Description("Gate")]
    Gate = 10,

    [Description("Dock")]
    Dock = 11,

    /// <summary>
    /// Gate_A is 12 and each later letter adds one, so Gate_Z comes out as 12 + 25 = 37.
    /// </summary>
    [Description("Gate A")]
    Gate_A = 12,

    [Description("Gate B")]
    Gate_B = 13,

    [Description("Gate C")]
    Gate_C = 14,

    [Description("Gate D")]
    Gate_D = 15,

    [Description("Gate E")]
    Gate_E = 16,

    [Description("Gate F")]
    Gate_F = 17,

    [Description("Gate G")]
    Gate_G = 18,

    [Description("Gate H")]
    Gate_H = 19,

    [Description("Gate I")]
    Gate_I = 20,

    [Description("Gate J")]
    Gate_J = 21,

    [Description("Gate K")]
    Gate_K = 22,

    [Description("Gate L")]
    Gate_L = 23,

    [Description("Gate M")]
    Gate_M = 24,

    [Description("Gate N")]
    Gate_N = 25,

    [Description("Gate O")]
    Gate_O = 26,

    [Description("Gate P")]
    Gate_P = 27,

    [Description("Gate Q")]
    Gate_Q = 28,

    [Description("Gate R")]
    Gate_R = 29,

    [Description("Gate S")]
    Gate_S = 30,

    [Description("Gate T")]
    Gate_T = 31,

    [Description("Gate U")]
    Gate_U = 32,

    [Description("Gate V")]
    Gate_V = 33,

    [Description("Gate W")]
    Gate_W = 34,

    [Description("Gate X")]
    Gate_X = 35,

    [Description("Gate Y")]
    Gate_Y = 36,

    [Description("Gate Z")]
    Gate_Z = 37
}
