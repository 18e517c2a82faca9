namespace Acars.Models.Database;

using System.ComponentModel.DataAnnotations;

/// <summary>
/// Represents the database version tracking information.
/// Stores the current schema version and metadata about database upgrades.
/// </summary>
public class DbVersion
{
    /// <summary>
    /// Gets the primary key identifier for this version record.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the key identifier for this version record.
    /// Used to distinguish different version types.
    /// </summary>
    [MaxLength(15)]
    public string Key { get; set; } = "CurrentVersion";

    /// <summary>
    /// Gets the current schema version number.
    /// Incremented with each database schema change.
    /// </summary>
    public int CurrentVersion { get; init; }

    /// <summary>
    /// Gets the timestamp when this version record was created.
    /// </summary>
    public DateTime CreatedOn { get; init; }
}
