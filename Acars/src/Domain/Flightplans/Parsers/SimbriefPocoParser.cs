using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Xml.Serialization;
using Acars.Models.Client;
using Acars.Models.SimBrief;
using Flurl;
using Serilog;
using UnitsNet;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Domain.Flightplans.Parsers;

/// <summary>
/// Parses SimBrief flight plans served as XML by POCO-attribute-driven deserialization.
///
/// Both a <c>&lt;VMSAcars&gt;</c> and an <c>&lt;OFP&gt;</c> root element are accepted; an
/// <c>&lt;OFP&gt;</c> root is renamed before the elements are deserialized via the POCO model.
///
/// The <c>&lt;text&gt;</c> element is read for the briefing HTML and then removed, and empty
/// leaf elements are stripped before deserializing.
/// </summary>
public class SimbriefPocoParser : AbstractFlightPlanParser
{
    /// <inheritdoc />
    public override void Run(ref FlightPlan plan, StreamReader stream)
    {
        var parser = new XmlSerializer(typeof(SimBriefFlightPlan));

        // Read the entire XML into a stream copy so we can potentially modify/correct it
        var (xmlStream, briefingHtml) = ReadAndCorrectXml(stream);

        try
        {
            if (parser.Deserialize(xmlStream) is not SimBriefFlightPlan fp)
                return;
            plan.SetSimbriefFlightPlan(fp);
            plan.AirlineICAO = fp.General.IcaoAirline;
            plan.PassengersCount = fp.General.Passengers;
            var cargoUnits = fp.Params.Units?.ToUpperInvariant() ?? "";
            plan.CargoWeight = cargoUnits == "KGS"
                ? Mass.FromKilograms(fp.Weights.Cargo)
                : Mass.FromPounds(fp.Weights.Cargo);

            // A blank briefing leaves any existing plan.Briefing untouched.
            if (!string.IsNullOrWhiteSpace(briefingHtml))
                plan.Briefing = briefingHtml;
        }
        catch (Exception e)
        {
            Log.Error(e, "Error parsing Simbrief flight plan");
            throw;
        }
    }

    /// <summary>
    /// Reads the flightplan XML, corrects any issues and returns
    /// a fixed stream to read, and also outputs the briefing html
    /// elements that should be displayed to the user.
    /// </summary>
    /// <param name="stream"></param>
    /// <returns></returns>
    private static (MemoryStream, string?) ReadAndCorrectXml(StreamReader stream)
    {
        // Whitespace is preserved so the briefing HTML and other text values keep their original
        // spacing.
        var xdoc = XElement.Load(stream, LoadOptions.PreserveWhitespace);

        // An OFP root is renamed so the serializer accepts it
        if (xdoc.Name.LocalName.Equals("OFP", StringComparison.OrdinalIgnoreCase))
            xdoc.Name = XName.Get("VMSAcars");

        // Take the briefing out of text.plan_html, then remove the text element and
        // any empty elements so the serializer doesn't choke.
        var briefingHtml = xdoc.Element("text")?.Element("plan_html")?.Value;
        // The text element is removed after its HTML is captured so the serializer never has to
        // handle it.
        xdoc.Element("text")?.Remove();
        // Stripping runs once, so a parent emptied by removing its children stays in place.
        StripEmptyLeafElements(xdoc);

        var fixedXmlStream = new MemoryStream();
        // The stream is rewound because Save leaves it positioned at the end and Deserialize reads
        // from the current position.
        xdoc.Save(fixedXmlStream);
        fixedXmlStream.Position = 0;
        
        return (fixedXmlStream, briefingHtml);
    }

    /// <summary>
    /// Removes any element with no child elements and an empty/whitespace value,
    /// so the XmlSerializer doesn't fail on POCO properties typed as <c>string?</c>.
    /// </summary>
    private static void StripEmptyLeafElements(XElement root)
    {
        var empties = root.Descendants()
            .Where(e => !e.HasElements && string.IsNullOrWhiteSpace(e.Value))
            .ToList();
        foreach (var e in empties)
            e.Remove();
    }
}
