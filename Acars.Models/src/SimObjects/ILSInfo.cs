/*
 * Plain data holder for an ILS: heading, slope, frequency, identifier and name.
 */
namespace Acars.Models.SimObjects;

public class ILSInfo
{
    public double Heading { get; set; }
    public double Slope { get; set; }
    public string Frequency { get; set; } = "";
    public string ID { get; set; } = "";
    public string Name { get; set; } = "";
}
