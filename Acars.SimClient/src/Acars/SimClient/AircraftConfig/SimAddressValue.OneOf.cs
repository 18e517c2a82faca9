/*
 * Lets a SimAddressValue hold one of a bool, int, byte, double, int array or double array. The
 * constructor wraps a OneOf of those six types, and each implicit operator converts a plain value
 * of one of them.
 */
using OneOf;

namespace Acars.SimClient.AircraftConfig;

// What OneOf.SourceGenerator emits for [GenerateOneOf] (the generator is not served).
public partial class SimAddressValue
{
    public SimAddressValue(OneOf<bool, int, byte, double, int[], double[]> _) : base(_) { }

    public static implicit operator SimAddressValue(bool _) => new(_);
    public static implicit operator SimAddressValue(int _) => new(_);
    public static implicit operator SimAddressValue(byte _) => new(_);
    public static implicit operator SimAddressValue(double _) => new(_);
    public static implicit operator SimAddressValue(int[] _) => new(_);
    public static implicit operator SimAddressValue(double[] _) => new(_);
}
