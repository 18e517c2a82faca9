/*
 * Maps the PirepId value object to a string column for Entity Framework Core. The converter stores
 * Value and rebuilds ids through PirepId's private __Deserialize method. The comparer lets change
 * tracking treat two uninitialized ids as equal. The registration extension applies both to all
 * PirepId properties in a model at once.
 */
namespace Acars.Database;

[global::Vogen.EfCoreConverter<global::Acars.Models.Keys.PirepId>]
internal class VogenEfCoreConverters
{
    public class PirepIdEfCoreValueConverter : global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ValueConverter<global::Acars.Models.Keys.PirepId, string>
    {
        public PirepIdEfCoreValueConverter() : this(default(global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ConverterMappingHints)) {}
        /// <summary>
        /// The mapping hints are passed to the base so column facets can be supplied, and the
        /// parameterless constructor forwards default hints.
        /// </summary>
        public PirepIdEfCoreValueConverter(global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ConverterMappingHints mappingHints = default(global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ConverterMappingHints))
            : base(vo => vo.Value, value => Deserialize(value), mappingHints)
        {
        }

        private static global::Acars.Models.Keys.PirepId Deserialize(string value)
        {
            // The default PirepId only names the type the accessor binds to; because __Deserialize
            // is static, the instance is not used.
            return UnsafeDeserialize(default(global::Acars.Models.Keys.PirepId), value);
        }

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.StaticMethod, Name = "__Deserialize")]
        static extern global::Acars.Models.Keys.PirepId UnsafeDeserialize(global::Acars.Models.Keys.PirepId @this, string value);
    }
    public class PirepIdEfCoreValueComparer : global::Microsoft.EntityFrameworkCore.ChangeTracking.ValueComparer<global::Acars.Models.Keys.PirepId>
    {
        public PirepIdEfCoreValueComparer()
            : base((left, right) => DoCompare(left, right), instance => instance.IsInitialized() ? instance.GetHashCode() : 0)
        {
        }

        private static bool DoCompare(global::Acars.Models.Keys.PirepId left, global::Acars.Models.Keys.PirepId right)
        {
            // have to do this to add support for nulls.
            if (!left.IsInitialized() && !right.IsInitialized())
            {
                return true;
            }

            // For example, one initialized and one uninitialized id give false, and two
            // initialized ids holding the same string give true.
            return left.IsInitialized() && right.IsInitialized() && UnderlyingValue(left).Equals(UnderlyingValue(right));
        }

        static string UnderlyingValue(global::Acars.Models.Keys.PirepId i)
        {
            // Reads the private _value field by ref, so the comparison does not go through the
            // Value property.
            return UnsafeValueField(ref i);
        }

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Field, Name = "_value")]
        static extern ref string UnsafeValueField(ref global::Acars.Models.Keys.PirepId @this);
    }
}

internal static class VogenEfCoreConverters__Ext
{
    internal static global::Microsoft.EntityFrameworkCore.ModelConfigurationBuilder RegisterAllInVogenEfCoreConverters(this global::Microsoft.EntityFrameworkCore.ModelConfigurationBuilder configurationBuilder)
    {
		configurationBuilder.Properties<global::Acars.Models.Keys.PirepId>().HaveConversion<VogenEfCoreConverters.PirepIdEfCoreValueConverter, VogenEfCoreConverters.PirepIdEfCoreValueComparer>();
        return configurationBuilder;
    }
}
