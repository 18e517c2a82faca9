// Hand-written in place of the OneOf.SourceGenerator output for [GenerateOneOf] TelemetryRawValue (the generator is not served).
using OneOf;

namespace Acars.Models.SimClient;

public partial class TelemetryRawValue
{
    public TelemetryRawValue(OneOf<double, bool, string, double[]> _) : base(_) { }

    public static implicit operator TelemetryRawValue(double _) => new TelemetryRawValue(_);
    public static explicit operator double(TelemetryRawValue _) => _.AsT0;

    public static implicit operator TelemetryRawValue(bool _) => new TelemetryRawValue(_);
    public static explicit operator bool(TelemetryRawValue _) => _.AsT1;

    public static implicit operator TelemetryRawValue(string _) => new TelemetryRawValue(_);
    public static explicit operator string(TelemetryRawValue _) => _.AsT2;

    public static implicit operator TelemetryRawValue(double[] _) => new TelemetryRawValue(_);
    public static explicit operator double[](TelemetryRawValue _) => _.AsT3;
}
