using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using Acars.Models.Database;
using Acars.Models.SimObjects;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Acars.Database.Migrations.Cache;

[DbContext(typeof(Acars.Database.Context.CacheDbContext))]
[Migration("20241227160455_InitialDb")]
partial class InitialDb
{
    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // This records the EF Core tooling version that generated the snapshot and has no effect
        // on the runtime schema.
        modelBuilder.HasAnnotation("ProductVersion", "9.0.0");

        // The snapshot is what the next migration is diffed against, so each property here must
        // match the CreateTable in Up. If the two drift apart, the next generated migration will
        // contain spurious changes.
        modelBuilder.Entity("Acars.Models.Database.DbVersion", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<DateTime>("CreatedOn")
                .HasColumnType("TEXT")
                .HasColumnName("created_on");

            b.Property<int>("CurrentVersion")
                .HasColumnType("INTEGER")
                .HasColumnName("current_version");

            // Only Key has a length limit. Writing a value longer than 15 characters is not
            // rejected by SQLite, because TEXT ignores the declared length.
            b.Property<string>("Key")
                .IsRequired()
                .HasMaxLength(15)
                .HasColumnType("TEXT")
                .HasColumnName("key");

            b.HasKey("Id")
                .HasName("pk_version");

            // The null schema argument reflects that SQLite has no schemas, so the table lives
            // directly in the database file.
            b.ToTable("version", (string)null);
        });

        modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
        {
            // The Id key has no ValueGeneratedOnAdd, unlike the integer keys, so callers must
            // supply the six-character id themselves.
            b.Property<string>("Id")
                .HasMaxLength(6)
                .HasColumnType("TEXT")
                .HasColumnName("id");

            b.Property<double>("Altitude")
                .HasColumnType("REAL")
                .HasColumnName("altitude");

            // Bounds is declared as the general Geometry type, so any shape may be stored, while
            // Point accepts only points. Both must be in SRID 3857 to match the column.
            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 3857);

            // IsUnicode only affects providers with separate Unicode types. On SQLite everything
            // is TEXT, so it changes nothing in the schema.
            b.Property<string>("City")
                .HasMaxLength(200)
                .IsUnicode()
                .HasColumnType("TEXT")
                .HasColumnName("city");

            b.Property<string>("Country")
                .HasMaxLength(100)
                .IsUnicode()
                .HasColumnType("TEXT")
                .HasColumnName("country");

            b.Property<string>("FaaCode")
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("faa_code");

            b.Property<string>("IATA")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("iata");

            b.Property<string>("ICAO")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("icao");

            b.Property<bool>("IsAddonAirport")
                .HasColumnType("INTEGER")
                .HasColumnName("is_addon_airport");

            b.Property<double>("MagVar")
                .HasColumnType("REAL")
                .HasColumnName("mag_var");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(255)
                .IsUnicode()
                .HasColumnType("TEXT")
                .HasColumnName("name");

            b.Property<Point>("Point")
                .HasColumnType("POINT")
                .HasColumnName("point")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<string>("SceneryFilePath")
                .HasMaxLength(500)
                .IsUnicode()
                .HasColumnType("TEXT")
                .HasColumnName("scenery_file_path");

            b.Property<string>("SceneryName")
                .HasMaxLength(255)
                .IsUnicode()
                .HasColumnType("TEXT")
                .HasColumnName("scenery_name");

            b.Property<string>("State")
                .HasMaxLength(50)
                .IsUnicode()
                .HasColumnType("TEXT")
                .HasColumnName("state");

            b.Property<double>("TransitionAltitude")
                .HasColumnType("REAL")
                .HasColumnName("transition_altitude");

            b.Property<double>("TransitionLevel")
                .HasColumnType("REAL")
                .HasColumnName("transition_level");

            // Location is a complex property, not an owned or separate entity. Its fields are
            // flattened into location_latitude and location_longitude on the same row, have no
            // key, and cannot be null as a whole.
            b.ComplexProperty<Dictionary<string, object>>("Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_longitude");
            });

            // Gates, helipads and runways all reference this key, so changing Id's type or length
            // means rewriting all three foreign keys.
            b.HasKey("Id")
                .HasName("pk_airports");

            b.HasIndex("Bounds")
                .HasDatabaseName("ix_airports_bounds");

            b.HasIndex("Point")
                .HasDatabaseName("ix_airports_point");

            b.ToTable("airports", (string)null);
        });

        modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<double>("HeadingTrue")
                .HasColumnType("REAL")
                .HasColumnName("heading_true");

            // ICAO doubles as the foreign key to Airport.Id, as configured further down. Its
            // 8-character limit is wider than the airport id's 6.
            b.Property<string>("ICAO")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("icao");

            b.Property<double>("MagVar")
                .HasColumnType("REAL")
                .HasColumnName("mag_var");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("name");

            b.Property<Point>("Point")
                .HasColumnType("POINT")
                .HasColumnName("point")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<double>("Radius")
                .HasColumnType("REAL")
                .HasColumnName("radius");

            b.Property<int>("Type")
                .HasColumnType("INTEGER")
                .HasColumnName("type");

            b.ComplexProperty<Dictionary<string, object>>("Location", "Acars.Models.SimObjects.Gate.Location#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_longitude");
            });

            b.HasKey("Id")
                .HasName("pk_gates");

            b.HasIndex("ICAO")
                .HasDatabaseName("ix_gates_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_gates_point");

            b.ToTable("gates", (string)null);
        });

        modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            // AirportId has no length limit, unlike the other string keys, but it must still equal
            // an existing Airport.Id.
            b.Property<string>("AirportId")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("airport_id");

            b.Property<double>("AltitudeFeet")
                .HasColumnType("REAL")
                .HasColumnName("altitude_feet");

            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<bool>("Closed")
                .HasColumnType("INTEGER")
                .HasColumnName("closed");

            b.Property<double>("HeadingTrue")
                .HasColumnType("REAL")
                .HasColumnName("heading_true");

            // This is the helipad's own 5-character code and is not tied to any relationship.
            b.Property<string>("ICAO")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("icao");

            b.Property<double>("Length")
                .HasColumnType("REAL")
                .HasColumnName("length");

            b.Property<double>("MagVar")
                .HasColumnType("REAL")
                .HasColumnName("mag_var");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(255)
                .HasColumnType("TEXT")
                .HasColumnName("name");

            b.Property<Point>("Point")
                .HasColumnType("POINT")
                .HasColumnName("point")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<int>("Surface")
                .HasColumnType("INTEGER")
                .HasColumnName("surface");

            b.Property<int>("Type")
                .HasColumnType("INTEGER")
                .HasColumnName("type");

            b.Property<double>("Width")
                .HasColumnType("REAL")
                .HasColumnName("width");

            b.ComplexProperty<Dictionary<string, object>>("Location", "Acars.Models.SimObjects.Helipad.Location#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_longitude");
            });

            b.HasKey("Id")
                .HasName("pk_helipads");

            b.HasIndex("AirportId")
                .HasDatabaseName("ix_helipads_airport_id");

            b.HasIndex("ICAO")
                .HasDatabaseName("ix_helipads_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_helipads_point");

            b.ToTable("helipads", (string)null);
        });

        modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<bool>("ClosedForLanding")
                .HasColumnType("INTEGER")
                .HasColumnName("closed_for_landing");

            b.Property<bool>("ClosedForTakeoff")
                .HasColumnType("INTEGER")
                .HasColumnName("closed_for_takeoff");

            b.Property<double>("HeadingMagnetic")
                .HasColumnType("REAL")
                .HasColumnName("heading_magnetic");

            b.Property<string>("ICAO")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("icao");

            b.Property<double>("Length")
                .HasColumnType("REAL")
                .HasColumnName("length");

            b.Property<double>("MagVar")
                .HasColumnType("REAL")
                .HasColumnName("mag_var");

            b.Property<Point>("Point")
                .HasColumnType("POINT")
                .HasColumnName("point")
                .HasAnnotation("Sqlite:Srid", 3857);

            b.Property<int>("Surface")
                .HasColumnType("INTEGER")
                .HasColumnName("surface");

            b.Property<double>("ThresholdOffset")
                .HasColumnType("REAL")
                .HasColumnName("threshold_offset");

            b.Property<double>("Width")
                .HasColumnType("REAL")
                .HasColumnName("width");

            b.ComplexProperty<Dictionary<string, object>>("Location", "Acars.Models.SimObjects.Runway.Location#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_longitude");
            });

            // The runway identifier is stored as a designator enum int and a byte number. Numbers
            // are therefore limited to 0–255, and a value outside that range will not fit the CLR
            // type when read back.
            b.ComplexProperty<Dictionary<string, object>>("RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
            {
                b1.Property<int>("Designator")
                    .HasColumnType("INTEGER")
                    .HasColumnName("runway_id_designator");

                b1.Property<byte>("Number")
                    .HasColumnType("INTEGER")
                    .HasColumnName("runway_id_number");
            });

            // The runway carries three coordinate pairs: StartLocation, ThresholdLocation and
            // Location. Each one is flattened into its own prefixed columns on the runway row.
            b.ComplexProperty<Dictionary<string, object>>("StartLocation", "Acars.Models.SimObjects.Runway.StartLocation#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("start_location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("start_location_longitude");
            });

            b.ComplexProperty<Dictionary<string, object>>("ThresholdLocation", "Acars.Models.SimObjects.Runway.ThresholdLocation#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("threshold_location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("threshold_location_longitude");
            });

            b.HasKey("Id")
                .HasName("pk_runways");

            b.HasIndex("ICAO")
                .HasDatabaseName("ix_runways_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_runways_point");

            b.ToTable("runways", (string)null);
        });

        // Relationships are configured in a second pass, after every entity's columns are
        // declared, so that both ends exist when the foreign keys are set up.
        modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
        {
            // The dependent side is required and cascades, so a gate cannot exist without its
            // airport and is deleted along with it.
            b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                .WithMany("Gates")
                .HasForeignKey("ICAO")
                .HasConstraintName("fk_gates_airports_icao")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Airport");
        });

        modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
        {
            // Helipads bind to Airport through AirportId, not ICAO, which is unlike gates and
            // runways.
            b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                .WithMany("Helipads")
                .HasForeignKey("AirportId")
                .HasConstraintName("fk_helipads_airports_airport_id")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Airport");
        });

        modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
        {
            b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                .WithMany("Runways")
                .HasForeignKey("ICAO")
                .HasConstraintName("fk_runways_airports_icao")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Airport");
        });

        // These collections are the inverse ends of the three one-to-many relationships above.
        // Renaming one here without renaming it on Airport breaks the model diff.
        modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
        {
            b.Navigation("Gates");

            b.Navigation("Helipads");

            b.Navigation("Runways");
        });
    }
}
