/*
 * Configures Reinforced.Typings output: global formatting and module options first, then which
 * types are emitted and into which files.
 */
using Acars.Models.Client;
using Acars.Models.SimClient.Enums;
using Acars.Models.Typescript;
using Reinforced.Typings.Fluent;
using UnitsNet;
using Type = System.Type;

namespace Acars.Models;

public static class ReinforcedTypingsConfiguration
{
    public static void Configure(ConfigurationBuilder builder)
    {
        builder.Global(config =>
        {
            config
                .UseModules()
                .GenerateDocumentation()
                .AutoOptionalProperties()
                .DontWriteWarningComment()
                .ReorderMembers()
                .AutoAsync()
                .TabSymbol("  ");
        });

        // No per-call configuration is given, so each interface's own attributes, such as TsFile
        // on IAcarsUtils, settle its output.
        builder.ExportAsInterfaces([typeof(IAcarsUtils), typeof(IConsole)]);
        // The four enums are written to defs.ts with no namespace around them.
        builder.ExportAsEnums([
                typeof(AircraftFeature),
                typeof(FeatureType),
                typeof(AircraftConfigSimType),
                typeof(CloudDescription)
            ],
            conf => conf.OverrideNamespace("").ExportTo("defs.ts"));
        builder.ExportAsInterfaces(
        [
            typeof(DateTime),
            typeof(DateTimeOffset),
            typeof(TimeSpan),

            typeof(Angle),
            typeof(Length),
            typeof(Pressure),
            typeof(Speed),
            typeof(Temperature),
            typeof(Mass),
            typeof(MassFlow),
            typeof(RotationalSpeed)
        ], conf => conf
            .AutoI(false)
            .WithPublicProperties()
            .OverrideNamespace("")
            .ExportTo("types/types.d.ts"));
    }
}
