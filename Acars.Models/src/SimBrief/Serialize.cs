/*
 * Turns a SimBriefFlightPlan into JSON text using the shared options in Converter.Settings.
 */
using System.Text.Json;

namespace Acars.Models.SimBrief;

public static class Serialize
{
    public static string ToJson(this SimBriefFlightPlan self) => JsonSerializer.Serialize(self, Converter.Settings);
}
