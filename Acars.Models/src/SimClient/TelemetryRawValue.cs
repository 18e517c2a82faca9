using OneOf;

namespace Acars.Models.SimClient;

/// <summary>
///     Raw value from the simulator without any type conversion
///     Has Int, Double, String, and Bool Accessors
/// </summary>
[GenerateOneOf]
public partial class TelemetryRawValue : OneOfBase<double, bool, string, double[]>
{
    /// <summary>
    /// Int and bool readings arrive as doubles; the int cast truncates, e.g. 2.9 gives 2.
    /// </summary>
    public int AsInt => (int)AsT0;
    public double AsDouble => AsT0;
    public string AsString => AsT2;
    public double[] AsDoubleArray => AsT3;
    /// <summary>
    /// A double counts as true only when exactly 1.0.
    /// </summary>
    public bool AsBool => IsT0 ? AsT0 == 1.0 : AsT1;

    /// <summary>
    /// Ints are stored as double, so AsInt reads them back.
    /// </summary>
    public static TelemetryRawValue FromInt(int value) => (double)value;

    public static TelemetryRawValue FromSingle(double value) => value;
    public static TelemetryRawValue FromSingle(bool value) => value;
    public static TelemetryRawValue FromArray(double[] value) => value;
}
