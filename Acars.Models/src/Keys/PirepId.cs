using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Vogen;
using static Vogen.Validation;

namespace Acars.Models.Keys;

[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[global::System.CodeDom.Compiler.GeneratedCode("Vogen", "8.0.0.0")]
[global::System.Text.Json.Serialization.JsonConverter(typeof(PirepIdSystemTextJsonConverter))]
[global::System.ComponentModel.TypeConverter(typeof(PirepIdTypeConverter))]
[global::System.Diagnostics.DebuggerDisplay("Underlying type: global::System.String, Value = { _value }")]
[global::System.Diagnostics.DebuggerTypeProxy(typeof(PirepIdDebugView))]
[global::Vogen.InstanceAttribute("None", "")]
public readonly struct PirepId : global::System.IEquatable<global::Acars.Models.Keys.PirepId>,
    global::System.IComparable,
    global::System.IComparable<global::Acars.Models.Keys.PirepId>,
    global::System.IEquatable<string>
#if NET7_0_OR_GREATER
  , global::System.IParsable<global::Acars.Models.Keys.PirepId>
#endif
  , global::System.IConvertible
{
    readonly bool _isInitialized;
    readonly string _value;
    public string Value
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        [global::System.Diagnostics.DebuggerStepThrough]
        #pragma warning disable CS8603 // ok for VOs, they should only be created with From/TryFrom etc.
        get
        {
            EnsureInitialized();
            return _value;
        }
        #pragma warning restore CS8603
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerStepThrough]
#pragma warning disable CS8618 // `_value` will be configured with `Deserialize`
    #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
    public PirepId()
    {
        _isInitialized = false;
        _value = default;
    }
    #pragma warning restore CS8774
#pragma warning restore CS8618

    #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
    [global::System.Diagnostics.DebuggerStepThrough]
    PirepId(string value)
    {
        _value = value;
        _isInitialized = true;
    }
    #pragma warning restore CS8774
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
            public static  PirepId From(string value)
    #pragma warning restore CS8774
    {
        if (value is null)
        {
            ThrowHelper.ThrowWhenCreatedWithNull();
            return default;
        }
        return new PirepId(value);
    }

    public static bool TryFrom([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? value,
                    [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)]  out PirepId vo)
    {
        if (value is null)
        {
            vo = default;
            return false;
        }

        vo = new PirepId(value);
        return true;
    }

    #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
    public static ValueObjectOrError<PirepId> TryFrom(string value)
    {
        if(value is null)
        {
            return new ValueObjectOrError<PirepId>(Invalid("The value provided was null"));
        }
        return new ValueObjectOrError<PirepId>(new PirepId(value));
    }
    #pragma warning restore CS8774
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public bool IsInitialized() => _isInitialized;

    public static readonly PirepId None = From("");

    public static explicit operator PirepId  (string value) => From(value);
    public static explicit operator string  (PirepId value) => value.Value;

    /// <summary>
    /// Internal use only.
    /// </summary>
    static PirepId __Deserialize(string? value)
    {
        if (value is null)
        {
            ThrowHelper.ThrowWhenCreatedWithNull();
            return default;
        }

        if (value == None.Value)
        {
            return None;
        }

        return new PirepId(value);
    }

    public bool Equals(global::Acars.Models.Keys.PirepId other)
    {
        if (!(this.IsInitialized() && other.IsInitialized()))
        {
            return false;
        }
        return global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Value, other.Value);
    }

    public bool Equals(global::Acars.Models.Keys.PirepId other, global::System.Collections.Generic.IEqualityComparer<global::Acars.Models.Keys.PirepId> comparer)
    {
        return comparer.Equals(this, other);
    }

    public bool Equals(string primitive)
    {
        return Value.Equals(primitive);
    }

    public bool Equals(string primitive, global::System.StringComparer comparer)
    {
        return comparer.Equals(Value, primitive);
    }

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public override bool Equals(object? obj) => obj is PirepId && Equals((PirepId)obj);

    public static bool operator ==(global::Acars.Models.Keys.PirepId left, global::Acars.Models.Keys.PirepId right) => left.Equals(right);

    public static bool operator !=(global::Acars.Models.Keys.PirepId left, global::Acars.Models.Keys.PirepId right) => !(left == right);

    public static bool operator ==(global::Acars.Models.Keys.PirepId left, string right) => left.Value.Equals(right);

    public static bool operator ==(string left, global::Acars.Models.Keys.PirepId right) => right.Value.Equals(left);

    public static bool operator !=(string left, global::Acars.Models.Keys.PirepId right) => !(left == right);

    public static bool operator !=(global::Acars.Models.Keys.PirepId left, string right) => !(left == right);

    public int CompareTo(global::Acars.Models.Keys.PirepId other)
    {
        return Value.CompareTo(other.Value);
    }

    public int CompareTo(object? other)
    {
        if (other is null)
        {
            return +1;
        }
        if (other is global::Acars.Models.Keys.PirepId vo)
        {
            return CompareTo(vo);
        }
        ThrowHelper.ThrowArgumentException("Cannot compare to object as it is not of type PirepId", nameof(other));
        return 0;
    }

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static bool TryParse([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)][global::System.Diagnostics.CodeAnalysis.AllowNull] string? s, global::System.IFormatProvider? provider, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out global::Acars.Models.Keys.PirepId result)
    {
        if (s is null)
        {
            result = default;
            return false;
        }
        result = new PirepId(s);
        return true;
    }

    public static PirepId Parse(string s, global::System.IFormatProvider? provider) => From(s);

    public global::System.TypeCode GetTypeCode()
    {
        if (!IsInitialized())
        {
            return global::System.TypeCode.Empty;
        }
        return Value.GetTypeCode();
    }

    bool global::System.IConvertible.ToBoolean(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToBoolean(provider);
    }

    byte global::System.IConvertible.ToByte(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToByte(provider);
    }

    char global::System.IConvertible.ToChar(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToChar(provider);
    }

    global::System.DateTime global::System.IConvertible.ToDateTime(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToDateTime(provider);
    }

    decimal global::System.IConvertible.ToDecimal(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToDecimal(provider);
    }

    double global::System.IConvertible.ToDouble(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToDouble(provider);
    }

    short global::System.IConvertible.ToInt16(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToInt16(provider);
    }

    int global::System.IConvertible.ToInt32(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToInt32(provider);
    }

    long global::System.IConvertible.ToInt64(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToInt64(provider);
    }

    sbyte global::System.IConvertible.ToSByte(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToSByte(provider);
    }

    float global::System.IConvertible.ToSingle(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToSingle(provider);
    }

    object global::System.IConvertible.ToType(global::System.Type type, global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default!;
        }
        return ((global::System.IConvertible)Value).ToType(type, provider);
    }

    ushort global::System.IConvertible.ToUInt16(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToUInt16(provider);
    }

    uint global::System.IConvertible.ToUInt32(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToUInt32(provider);
    }

    ulong global::System.IConvertible.ToUInt64(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return default;
        }
        return ((global::System.IConvertible)Value).ToUInt64(provider);
    }

    public override int GetHashCode() => global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Value);

    public override string ToString()
    {
        if (!IsInitialized())
        {
            return "[UNINITIALIZED]";
        }
        return Value.ToString() ?? "";
    }

    public string ToString(global::System.IFormatProvider? provider)
    {
        if (!IsInitialized())
        {
            return "[UNINITIALIZED]";
        }
        return Value.ToString(provider) ?? "";
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    void EnsureInitialized()
    {
        if (!IsInitialized())
        {
            ThrowHelper.ThrowWhenNotInitialized();
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Vogen", "8.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static  class Comparers
    {
        public static global::System.Collections.Generic.IEqualityComparer<Acars.Models.Keys.PirepId> Ordinal => new __StringEqualityComparer(System.StringComparer.Ordinal);
        public static global::System.Collections.Generic.IEqualityComparer<Acars.Models.Keys.PirepId> OrdinalIgnoreCase => new __StringEqualityComparer(System.StringComparer.OrdinalIgnoreCase);
        public static global::System.Collections.Generic.IEqualityComparer<Acars.Models.Keys.PirepId> CurrentCulture => new __StringEqualityComparer(System.StringComparer.CurrentCulture);
        public static global::System.Collections.Generic.IEqualityComparer<Acars.Models.Keys.PirepId> CurrentCultureIgnoreCase => new __StringEqualityComparer(System.StringComparer.CurrentCultureIgnoreCase);
        public static global::System.Collections.Generic.IEqualityComparer<Acars.Models.Keys.PirepId> InvariantCulture => new __StringEqualityComparer(System.StringComparer.InvariantCulture);
        public static global::System.Collections.Generic.IEqualityComparer<Acars.Models.Keys.PirepId> InvariantCultureIgnoreCase => new __StringEqualityComparer(System.StringComparer.InvariantCultureIgnoreCase);

        private class __StringEqualityComparer : global::System.Collections.Generic.IEqualityComparer<PirepId>
        {
            readonly global::System.StringComparer _comparer;

            public __StringEqualityComparer(System.StringComparer comparer)
            {
                _comparer = comparer;
            }

            public bool Equals(PirepId x, PirepId y)
                => _comparer.Equals(x._value, y._value);

            public int GetHashCode(PirepId obj)
                => _comparer.GetHashCode();
        }
    }

    public class PirepIdSystemTextJsonConverter : global::System.Text.Json.Serialization.JsonConverter<global::Acars.Models.Keys.PirepId>
    {
        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        static void ThrowJsonExceptionWhenValidationFails(global::Vogen.Validation validation)
        {
            global::System.Exception ex = PirepId.ThrowHelper.CreateValidationException(validation);
            throw new global::System.Text.Json.JsonException(null, ex);
        }

        static void ThrowJsonExceptionWhenNull(string? value)
        {
            if (value is null)
            {
                global::System.Exception ex = PirepId.ThrowHelper.CreateCannotBeNullException();
                throw new global::System.Text.Json.JsonException(null, ex);
            }
        }

#pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
        static PirepId DeserializeJson(string? value)
        {
            ThrowJsonExceptionWhenNull(value);

            if (value == PirepId.None.Value)
            {
                return PirepId.None;
            }

            return new PirepId(value);
        }
        #pragma warning restore CS8774

        public override PirepId Read(
            ref global::System.Text.Json.Utf8JsonReader reader,
            global::System.Type typeToConvert,
            global::System.Text.Json.JsonSerializerOptions options)
        {
            return DeserializeJson(reader.GetString());
        }

        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, global::Acars.Models.Keys.PirepId value, global::System.Text.Json.JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.Value);
        }

        public override PirepId ReadAsPropertyName(
            ref global::System.Text.Json.Utf8JsonReader reader,
            global::System.Type typeToConvert,
            global::System.Text.Json.JsonSerializerOptions options)
        {
            return DeserializeJson(reader.GetString());
        }

        public override void WriteAsPropertyName(global::System.Text.Json.Utf8JsonWriter writer, global::Acars.Models.Keys.PirepId value, global::System.Text.Json.JsonSerializerOptions options)
        {
            writer.WritePropertyName(value.Value);
        }
    }

    class PirepIdTypeConverter : global::System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(global::System.ComponentModel.ITypeDescriptorContext? context, global::System.Type sourceType)
        {
            return sourceType == typeof(string) ||
                    base.CanConvertFrom(context, sourceType);
        }

        public override object? ConvertFrom(global::System.ComponentModel.ITypeDescriptorContext? context, global::System.Globalization.CultureInfo? culture, object? value)
        {
            if (value is string s)
                return PirepId.__Deserialize(s);
            
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(global::System.ComponentModel.ITypeDescriptorContext? context, global::System.Type? sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertTo(context, sourceType);
        }

        public override object? ConvertTo(global::System.ComponentModel.ITypeDescriptorContext? context, global::System.Globalization.CultureInfo? culture, object? value, global::System.Type? destinationType)
        {
            if (value is PirepId vo)
            {
                if (destinationType == typeof(string))
                    return vo.Value;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class EfCoreValueConverter : global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ValueConverter<global::Acars.Models.Keys.PirepId, string>
    {
        #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
        public EfCoreValueConverter() : this(null)
        {
        }

        #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
        public EfCoreValueConverter(global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ConverterMappingHints? mappingHints = null)
            : base(
                vo => vo.Value,
                value => __Deserialize(value),
                mappingHints)
        {
        }
        #pragma warning restore CS8774
    }

    /// <summary>
    /// Used to guide EF change-tracking the equality of VOs.
    /// </summary>
    public class EfCoreValueComparer : global::Microsoft.EntityFrameworkCore.ChangeTracking.ValueComparer<global::Acars.Models.Keys.PirepId>
    {
        #pragma warning disable CS8774 // `.ctor` needs to be part of a constructor marked as [MemberNotNull]
        public EfCoreValueComparer()
        : base(
            (left, right) => DoCompare(left, right),
            instance => instance.IsInitialized() ? instance.GetHashCode() : 0)
        {
        }
        #pragma warning restore CS8774

        static bool DoCompare(global::Acars.Models.Keys.PirepId left, global::Acars.Models.Keys.PirepId right)
        {
            bool areBothNotInitialized =
                !left.IsInitialized() && !right.IsInitialized();

            if (areBothNotInitialized)
            {
                return true;
            }

            return
                left.IsInitialized() &&
                right.IsInitialized() &&
                left._value .Equals(right._value);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Vogen", "8.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    sealed class PirepIdDebugView(PirepId t)
    {
        public bool IsInitialized => t.IsInitialized();
        public string UnderlyingType => "System.String";
 #pragma warning disable CS8603 // possible value being null ok for VOs as they are just primitives.
        public string Value => !t.IsInitialized() ? "[not initialized]" : t._value.ToString();
 #pragma warning restore CS8603
        public string Conversions => "Default, EfCoreValueConverter";
    }

    static class ThrowHelper
    {
        [System.Diagnostics.CodeAnalysis.DoesNotReturn]
        internal static void ThrowInvalidOperationException(string message) => throw new global::System.InvalidOperationException(message);

        [System.Diagnostics.CodeAnalysis.DoesNotReturn]
        internal static void ThrowArgumentException(string message, string arg) => throw new global::System.ArgumentException(message, arg);

        [System.Diagnostics.CodeAnalysis.DoesNotReturn]
        internal static void ThrowWhenCreatedWithNull() => throw CreateCannotBeNullException();

        [System.Diagnostics.CodeAnalysis.DoesNotReturn]
        internal static void ThrowWhenNotInitialized() => throw CreateValidationException("Use of uninitialized Value Object.");

        [System.Diagnostics.CodeAnalysis.DoesNotReturn]
        internal static void ThrowWhenNotInitialized(global::System.Diagnostics.StackTrace stackTrace) => throw CreateValidationException("Use of uninitialized Value Object at: " + stackTrace);

        [System.Diagnostics.CodeAnalysis.DoesNotReturn]
        internal static void ThrowWhenValidationFails(global::Vogen.Validation validation) => throw CreateValidationException(validation);

        internal static global::System.Exception CreateValidationException(string message) => new global::Vogen.ValueObjectValidationException(message);

        internal static global::System.Exception CreateCannotBeNullException() => new global::Vogen.ValueObjectValidationException("Cannot create a value object with null.");

        #pragma warning disable CS8603 // ok to return null here as we are simply creating an exception to be thrown
        internal static global::System.Exception CreateValidationException(Vogen.Validation validation)
        {
            global::System.Exception exception = PirepId.ThrowHelper.CreateValidationException(validation.ErrorMessage);

            if (validation.Data is not null)
            {
                foreach (global::System.Collections.Generic.KeyValuePair<object, object> entry in validation.Data)
                {
                    exception.Data[entry.Key] = entry.Value;
                }
            }

            return exception;
        }
        #pragma warning restore CS8603
    }
}
