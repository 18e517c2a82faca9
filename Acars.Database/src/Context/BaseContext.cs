/*
 * Provides the shared Entity Framework Core base for the app's database contexts. Its convention
 * setup runs whenever a derived context builds its model: coordinate and shape types become
 * complex properties, and UnitsNet quantities and the value-object key types get value converters.
 * The static airport mapping applies only when a subclass calls it while building its model. That
 * mapping links airports to gates and runways through the child's ICAO column, auto-loads all
 * three collections, and tags every geometry column with SRID 4326.
 */
using Acars.Database.Extensions;
using Acars.Models.Client;
using Acars.Models.Database;
using Acars.Models.Keys;
using Acars.Models.SimObjects;
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Geometries;
using UnitsNet;
using BRILEVIO.Utilities.GeoUtils;

// ReSharper disable once CheckNamespace
namespace Acars.Database.Context;

public class BaseContext : DbContext
{
    /// <summary>
    /// The parameterless constructor lets a derived context supply its own provider settings in
    /// OnConfiguring instead of receiving options.
    /// </summary>
    public BaseContext()
    {
    }

    public BaseContext(DbContextOptions options) : base(options)
    {
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        base.ConfigureConventions(configurationBuilder);
        // A complex property stores the type's members as columns of the owning entity's table, so
        // these types need no key or table of their own.
        configurationBuilder.ComplexProperties<GeoCoordinate>();
        configurationBuilder.ComplexProperties<Latitude>();
        configurationBuilder.ComplexProperties<Longitude>();
        configurationBuilder.ComplexProperties<LatLonPoint>();
        configurationBuilder.ComplexProperties<LatLonCircle>();
        configurationBuilder.ComplexProperties<LatLonQuadrilateral>();
        configurationBuilder.ComplexProperties<RunwayId>();

        // Properties<T>() applies the converter to every property of exactly that CLR type
        // anywhere in the model.
        configurationBuilder.Properties<DistanceDto>().HaveConversion<DistanceConverter>();
        configurationBuilder.Properties<Length>().HaveConversion<LengthConverter>();
        configurationBuilder.Properties<Mass>().HaveConversion<MassConverter>();
        // Mass? is a different CLR type from Mass, so without this line nullable Mass properties
        // would not pick up the Mass conversion.
        configurationBuilder.Properties<Mass?>().HaveConversion<MassNullableConverter>();
        configurationBuilder.Properties<Speed>().HaveConversion<SpeedConverter>();
        configurationBuilder.Properties<MassFlow>().HaveConversion<MassFlowConverter>();
        configurationBuilder.Properties<RotationalSpeed>().HaveConversion<RotationalSpeedConverter>();

        // The two calls register two separate sets of generated converters; the qualified second
        // call covers the key types in Acars.Models.Keys.
        VogenEfCoreConverters__Ext.RegisterAllInVogenEfCoreConverters(configurationBuilder);
        Acars.Models.Keys.VogenEfCoreConverters__Ext.RegisterAllInVogenEfCoreConverters(configurationBuilder);
    }

    /// <summary>
    /// This is static and takes the caller's ModelBuilder, so a derived context opts into this
    /// mapping by calling it from its own model building.
    /// </summary>
    protected static void ConfigureAirports(ModelBuilder modelBuilder)
    {
        // The foreign key is the ICAO column on Gate. Because the relation is required, a gate row
        // cannot be saved without an airport.
        modelBuilder.Entity<Airport>()
            .HasMany<Gate>(a => a.Gates)
            .WithOne(a => a.Airport)
            .HasForeignKey(g => g.ICAO)
            .IsRequired();
        // Auto-include makes every Airport query also load these navigations without an explicit
        // Include.
        modelBuilder.Entity<Airport>()
            .Navigation(x => x.Gates)
            .AutoInclude();

        modelBuilder.Entity<Airport>()
            .Navigation(x => x.Runways)
            .AutoInclude();

        modelBuilder.Entity<Airport>()
            .Navigation(x => x.Helipads)
            .AutoInclude();

        modelBuilder.Entity<Airport>()
            .HasMany<Runway>(a => a.Runways)
            .WithOne(a => a.Airport)
            .HasForeignKey(g => g.ICAO)
            .IsRequired();

        // Point and Bounds share one SRID, so spatial operations between them use the same
        // coordinate system; both also get an index.
        modelBuilder.Entity<Airport>()
            .Property(a => a.Point)
            .HasSrid(4326);
        modelBuilder.Entity<Airport>().HasIndex(a => a.Point);

        modelBuilder.Entity<Airport>()
            .Property(a => a.Bounds)
            .HasSrid(4326);
        modelBuilder.Entity<Airport>().HasIndex(a => a.Bounds);

        modelBuilder.Entity<Gate>()
            .Property(a => a.Point)
            .HasSrid(4326);
        modelBuilder.Entity<Gate>()
            .Property(a => a.Bounds)
            .HasSrid(4326);

        modelBuilder.Entity<Runway>()
            .Property(a => a.Point)
            .HasSrid(4326);
        modelBuilder.Entity<Runway>()
            .Property(a => a.Bounds)
            .HasSrid(4326);

        modelBuilder.Entity<Helipad>()
            .Property(a => a.Point)
            .HasSrid(4326);
        modelBuilder.Entity<Helipad>()
            .Property(a => a.Bounds)
            .HasSrid(4326);

        // The stored schema (migrations and snapshots) keeps these columns nullable.
        foreach (var name in new[] { nameof(Airport.City), nameof(Airport.Country), nameof(Airport.FaaCode), nameof(Airport.SceneryFilePath), nameof(Airport.SceneryName), nameof(Airport.State) })
            modelBuilder.Entity<Airport>().Property(name).IsRequired(false);
        // A gate, runway or helipad row may have no geometry at all.
        modelBuilder.Entity<Gate>().Property(a => a.Point).IsRequired(false);
        modelBuilder.Entity<Gate>().Property(a => a.Bounds).IsRequired(false);
        modelBuilder.Entity<Runway>().Property(a => a.Point).IsRequired(false);
        modelBuilder.Entity<Runway>().Property(a => a.Bounds).IsRequired(false);
        modelBuilder.Entity<Helipad>().Property(a => a.Point).IsRequired(false);
        modelBuilder.Entity<Helipad>().Property(a => a.Bounds).IsRequired(false);
    }
}
