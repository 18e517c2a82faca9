namespace Acars.Models.Database;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Keys;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// Represents a queued API export operation awaiting processing.
/// Supports one-to-many relationships where multiple export operations can be queued for the same remote object.
/// </summary>
[Index(nameof(RemoteId))]
public class ApiExportQueueItem
{
    /// <summary>
    /// Gets or sets the unique identifier for this queue item.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    /// <summary>
    /// Gets the type of operation to perform (e.g., "UpdatePirep", "UpdatePosition", "SendAcars").
    /// </summary>
    [Required]
    [MaxLength(32)]
    public required string OperationType { get; init; }

    /// <summary>
    /// Gets the JSON-serialized payload containing the data to be submitted.
    /// </summary>
    [Required]
    public required string Payload { get; init; }

    /// <summary>
    /// Gets the timestamp when this item was queued for processing.
    /// </summary>
    public DateTime CreatedAt { get; init; } = DateTime.UtcNow;

    /// <summary>
    /// Gets the ID of the remote item that this export operation targets. 
    /// </summary>
    [Required]
    [MaxLength(36)]
    public required PirepId RemoteId { get; init; }
}
