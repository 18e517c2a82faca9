/*
 * Records one rule violation with its points and repeat count, and formats it for display.
 * Pirep.Score adds each violation's Points to 100.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;
using Acars.Models.Keys;

namespace Acars.Models.Client;

public class Violation
{
    public int Id { get; set; }

    public DateTime ViolationTime { get; set; }

    public int Points { get; set; }

    public int Count { get; set; }

    /// <summary>
    /// Uses ViolationDetails when present, otherwise Name. For example, Name "Overspeed", Count 2
    /// and Points -5 give "Rule Triggered - Overspeed (2x), -5pts".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder("Rule Triggered - ");

        sb.Append(
            !string.IsNullOrEmpty(ViolationDetails)
                ? ViolationDetails
                : Name
        );

        // Insert count for multiple violations of the same rule
        if (Count > 1)
        {
            sb.Append($" ({Count}x)");
        }

        // Insert points
        sb.Append($", {Points}pts");

        return sb.ToString();
    }

    [MaxLength(36)]
    public string RemoteId { get; set; } = "";

    [MaxLength(255)]
    public string Name { get; set; } = "";

    [MaxLength(255)]
    public string ViolationDetails { get; set; } = "";
}
