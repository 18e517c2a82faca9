using Acars.Configuration.Validation;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.App;

/// <summary>
/// Defines how the database is handled
/// </summary>
public class DatabaseConfig : ObservableObject {
    /// <summary>
    /// How often results get saved to the database (in seconds). 0 = real time (constant saving)
    /// </summary>
    public int SaveToDatabaseInterval { get; set; }
}
