/*
 * Adds an extension that configures one PirepId property for EF Core by attaching the string value
 * converter and value comparer defined in this assembly.
 */
namespace Acars.Database
{
    public static class PirepId__Ext
    {
        public static global::Microsoft.EntityFrameworkCore.Metadata.Builders.PropertyBuilder<global::Acars.Models.Keys.PirepId> HasVogenConversion(this global::Microsoft.EntityFrameworkCore.Metadata.Builders.PropertyBuilder<global::Acars.Models.Keys.PirepId> propertyBuilder)
        {
            return propertyBuilder.HasConversion<VogenEfCoreConverters.PirepIdEfCoreValueConverter, VogenEfCoreConverters.PirepIdEfCoreValueComparer>();
		}
    }
}
