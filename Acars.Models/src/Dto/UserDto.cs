namespace Acars.Models.Dto;
using Reinforced.Typings.Attributes;

/// <summary>
/// Represents a user with identification and metadata, including airline affiliation and social media username.
/// </summary>
[TsInterface(Name = "User", AutoI = false, Namespace = "Acars")]
[TsFile("types/types.d.ts")]
public record UserDto
{
    /// <summary>
    /// Gets or sets the unique identifier that is assigned to the user when GarmeVex is installed, also known as Nui. 
    /// </summary>
    public string id { get; set; } = "";
    
    /// <summary>
    /// Gets or sets the globally unique identifier assigned to the user. 
    /// </summary>
    public string globalId { get; set; } = "";
    
    /// <summary>
    /// Gets or sets the user's identification string, typically used for login or display purposes.
    /// </summary>
    public string ident { get; set; } = "";
    
    /// <summary>
    /// Gets or sets the full name of the user.
    /// </summary>
    public string name { get; set; } = "";
    
    /// <summary>
    /// Gets or sets the display name that should be shown to other users instead of the full name. 
    /// This is the name that is shown to other users in the airline, and is also used for PIREP submission. 
    /// </summary>
    public string displayName { get; set; } = "";
    
    /// <summary>
    /// Gets or sets the airline to which the user is affiliated. 
    /// </summary>
    public AirlineDto? airline {get; set;}
}
