/*
 * Light flags packed into a short, one bit per light; combine them, for example Nav|Beacon gives
 * 3.
 */
using System;

namespace Acars.SimClient.Windows.FsuipcClient;

[Flags]
public enum LightState : short
{
    None = 0,
    Nav = 1,
    Beacon = 2,
    Landing = 4,
    Taxi = 8,
    Strobes = 0x10,
    Instr = 0x20,
    Recog = 0x40,
    Wing = 0x80,
    Logo = 0x100,
    Cabin = 0x200
}
