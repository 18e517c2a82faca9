/*
 * Represents an airline profile stored as a JSON file in the profiles directory. LoadProfile reads
 * it and records its file name. The path properties derive the airline's root, assets, cache,
 * config and logbook locations from Files, and Manifest loads config\package.json on first use.
 * Validate checks the fields needed to connect, and two profiles are equal when their Id values
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text.Json.Serialization;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities;
using Acars.Models.SimClient.Enums;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Configuration;

/// <summary>
/// A quick representation of a profile
/// We save this for the profile selector quickly without loading
/// the entire profile
/// </summary>
public class Profile : IEquatable<Profile>
{
    #region json
    
    [JsonPropertyName("Id")]
    public string Id
    {
        // An empty Id falls back to Domain (Name does the same). Because serialization also uses
        // this getter, a saved profile gets Domain written as its Id.
        get => string.IsNullOrEmpty(_id) ? Domain : _id;
        set => _id = value;
    }
    
    [JsonPropertyName("Hostname")]
    public string Hostname { get; set; } = "";
    
    [JsonPropertyName("DataDirName")]
    public string DataDirName { get; set; } = "";
    
    /// Captures any other fields in the profile file
    [JsonExtensionData]
    public IDictionary<string, System.Text.Json.JsonElement> AdditionalFields { get; set; } = new Dictionary<string, System.Text.Json.JsonElement>();
    
    [JsonPropertyName("ApiKey")]
    public string ApiKey { get; set; } = "";

    [JsonPropertyName("Version")]
    public int Version { get; set; }

    [JsonPropertyName("Domain")]
    public string Domain { get; set; } = "";

    [JsonPropertyName("LogoPath")]
    public string LogoPath { get; set; } = "";

    [JsonPropertyName("Name")]
    public string Name
    {
        get => string.IsNullOrEmpty(_name) ? Domain : _name;
        set => _name = value;
    }

    [JsonPropertyName("SimType")]
    public SimType SimType { get; set; }

    [JsonPropertyName("SplashPath")]
    public string SplashPath { get; set; } = "";

    [JsonPropertyName("Url")]
    public string Url
    {
        get => _url;
        set
        {
            _url = value.Trim();
            _url = _url.EndsWith('/') ? _url[..^1] : _url;
        }
    }

    [JsonPropertyName("RootPath")]
    public string RootPath { get; set; } = "";

    [JsonIgnore]
    public string ProfileUrl => Url + "/profile";
    
    /// <summary>
    /// An explicit RootPath wins. Otherwise the folder name is DataDirName, or Domain when that is
    /// empty, under Files.AirlineBasePath; for example, Domain "demo" gives
    /// AppContentDirectory\data\demo.
    /// </summary>
    [JsonIgnore]
    public AbsolutePath AirlineRootPath =>
        string.IsNullOrEmpty(RootPath) ?
            Files.AirlineBasePath(!string.IsNullOrEmpty(DataDirName) ? DataDirName : Domain) :
            AbsolutePath.Create(RootPath);

    [JsonIgnore]
    public AbsolutePath AssetsPath => AirlineRootPath / "assets";

    [JsonIgnore]
    public AbsolutePath CachePath => AirlineRootPath / "cache";

    [JsonIgnore]
    public AbsolutePath ConfigPath => AirlineRootPath / "config";

    [JsonIgnore]
    public AbsolutePath FilePath => Files.ProfilesDirectory / Filename;

    /// <summary>
    /// This is not part of the JSON; only LoadProfile sets it, so FilePath points at a real file
    /// only after loading.
    /// </summary>
    [JsonIgnore]
    public string Filename { get; set; } = "";

    [JsonIgnore]
    public PackageManifest? Manifest
    {
        // A null result is not cached, so each access tries again while package.json is missing or
        // unreadable.
        get => _manifest ??= LoadManifest();
        set => _manifest = value;
    }

    #endregion
    
    private string _id = "";
    private string _name = "";
    private string _url = "";
    private PackageManifest? _manifest;

    /// <summary>
    /// Loads a profile from the local profile file
    /// </summary>
    /// <param name="file"></param>
    /// <returns></returns>
    public static Profile? LoadProfile(AbsolutePath file)
    {
        Profile? profile;
        try
        {
            using var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
            // Uses default serializer options, so property names must match in case. Read or parse
            // errors are logged and return null, as does a file that contains a JSON null.
            profile = System.Text.Json.JsonSerializer.Deserialize<Profile>(stream);
        }
        catch (System.Exception ex)
        {
            Log.Error(ex, "Could not load profile {file}, error", file.Name);
            return null;
        }

        if (profile == null) return null;
        
        profile.Filename = file.Name;
        return profile;
    }


    public PackageManifest? LoadManifest(AbsolutePath? manifestPath = null)
    {
        // Defaults to package.json in the profile's config folder. A missing file returns null
        // without logging; an error from ReadPackageFile is logged and also returns null.
        manifestPath ??= ConfigPath / "package.json";
        if (!manifestPath.FileExists()) return null;
        
        try
        {
            return PackageManifest.ReadPackageFile(manifestPath);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Could not load manifest file");
        }
        return null;
    }

    public void EnsureDirectoriesExist()
    {
        AirlineRootPath.EnsureExistingDirectory();
        AssetsPath.EnsureExistingDirectory();
        CachePath.EnsureExistingDirectory();
        ConfigPath.EnsureExistingDirectory();
    }

    /// <summary>
    /// Reports problems by throwing ValidationException, checking in order for an empty Url, a Url
    /// that isn't an absolute URI (a relative string such as "demo/api" fails), an empty ApiKey,
    /// and then SimType.None when requireSimType is set. It returns true only when all checks pass.
    /// </summary>
    public bool Validate(bool requireSimType = true)
    {
        if (string.IsNullOrEmpty(Url))
        {
            throw new ValidationException("The URL to garmeVex is missing");
        }

        try
        {
            var _ = new Uri(Url);
        }
        catch (Exception ex)
        {
            throw new ValidationException("Invalid URL: " + ex.Message);
        }

        if (string.IsNullOrEmpty(ApiKey))
        {
            throw new ValidationException("Your API key is missing");
        }

        if (requireSimType && SimType == SimType.None)
        {
            throw new ValidationException("You must select a simulator type");
        }

        return true;
    }

    [JsonIgnore]
    public AbsolutePath DatabasePath => AirlineRootPath / "logbook.db";

    public void Save()
    {
    }

    public override string ToString() => Name;

    /// <summary>
    /// Compares Id only, so two profiles with the same Domain and no explicit Id count as equal.
    /// </summary>
    public bool Equals(Profile? other)
    {
        if (other == null) return false;
        // Use the Id to compare methods without checking the entire profile
        return Id == other.Id;
    }

    public override bool Equals(object? obj)
    {
        if (obj is null) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != GetType()) return false;
        return Equals((Profile)obj);
    }

    /// <summary>
    /// Hashes only Id to stay consistent with Equals. Because Id may follow Domain, changing either
    /// on a profile held in a hashed collection changes its hash.
    /// </summary>
    public override int GetHashCode() => 
        HashCode.Combine(Id);
}
