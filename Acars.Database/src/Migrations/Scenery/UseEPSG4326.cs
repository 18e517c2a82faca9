/*
 * Moves the spatial columns of the scenery database from SRID 3857 to SRID 4326 and records the
 * model that results. Up first removes SpatiaLite geometry_columns rows for tables named like
 * ef_temp_, then alters the point and bounds columns of runways, helipads, gates and airports in
 * that order. Down sets the same eight columns back to 3857 in the same order. Each alteration
 * keeps the column type and nullability and changes only the Sqlite:Srid annotation, so no step
 * here converts stored coordinate values. BuildTargetModel describes the whole schema as it stands
 * after Up, with every point and bounds property at 4326, and EF Core compares against it when the
 * next migration is made.
 */
using System;
using System.Collections.Generic;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Scenery;

/// <summary>
/// The attributes tie this migration to SceneryDbContext and give the id that EF Core writes to its
/// migrations history table; migrations are applied in id order.
/// </summary>
[DbContext(typeof(SceneryDbContext))]
[Migration("20250107042000_UseEPSG4326")]
public class UseEPSG4326 : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Clean up any temporary table records first
        migrationBuilder.Sql("DELETE FROM geometry_columns WHERE f_table_name LIKE 'ef_temp_%';");

        // SRID 4326 is WGS 84 longitude and latitude in degrees, and 3857 is Web Mercator in
        // metres. A point at longitude 0, latitude 51.5 is (0, 51.5) under 4326 but about (0,
        // 6,693,000) under 3857, so values written under the old SRID keep their metre numbers
        // after this change. The new value goes in Annotation and the previous one in
        // OldAnnotation, and the provider compares the two to see what changed.
        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "runways",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        // The bounds column uses the general GEOMETRY type rather than POINT, so it can hold any
        // shape kind. Only the SRID changes here, the same as for point.
        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "runways",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        // Helipads get the same pair of changes as runways: point first, then bounds, both from
        // 3857 to 4326.
        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "helipads",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "helipads",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        // Gates follow the same pattern. Nullable stays true on both sides, so rows with no
        // geometry remain valid.
        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "gates",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "gates",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        // Airports is the table that gates, helipads and runways reference through foreign keys,
        // and it is altered last here and also last in Down.
        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "airports",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "airports",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 4326)
            .OldAnnotation("Sqlite:Srid", 3857);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down mirrors Up with Annotation and OldAnnotation swapped, returning each column's
        // declared SRID to 3857. It has no geometry_columns cleanup step before its first
        // alteration, and like Up it does not transform any stored values.
        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "runways",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "runways",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "helipads",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "helipads",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "gates",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "gates",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Point>(
            name: "point",
            table: "airports",
            type: "POINT",
            nullable: true,
            oldClrType: typeof(Point),
            oldType: "POINT",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);

        migrationBuilder.AlterColumn<Geometry>(
            name: "bounds",
            table: "airports",
            type: "GEOMETRY",
            nullable: true,
            oldClrType: typeof(Geometry),
            oldType: "GEOMETRY",
            oldNullable: true)
            .Annotation("Sqlite:Srid", 3857)
            .OldAnnotation("Sqlite:Srid", 4326);
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // The ProductVersion annotation records the EF Core version string of the tooling that
        // built this model.
        modelBuilder
            .HasAnnotation("ProductVersion", "9.0.0");

        // DbVersion maps to the version table. CreatedOn is a DateTime held as TEXT, the way the
        // SQLite provider stores dates.
        modelBuilder.Entity("Acars.Models.Database.DbVersion", b =>
        {
            // Id is an INTEGER key that is left for the database to assign on insert.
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

            // Key is required and limited to 15 characters in the model. SQLite does not enforce
            // the length of TEXT columns itself, so the limit is model metadata.
            b.Property<string>("Key")
                .IsRequired()
                .HasMaxLength(15)
                .HasColumnType("TEXT")
                .HasColumnName("key");

            b.HasKey("Id")
                .HasName("pk_version");

            b.ToTable("version", (string)null);
        });

        // Airport is the parent entity for gates, helipads and runways. Its key is a string Id of
        // up to 6 characters, not a generated number, so callers must supply it.
        modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
        {
            b.Property<string>("Id")
                .HasMaxLength(6)
                .HasColumnType("TEXT")
                .HasColumnName("id");

            b.Property<double>("Altitude")
                .HasColumnType("REAL")
                .HasColumnName("altitude");

            // Bounds and Point on airports both carry SRID 4326, which matches what Up sets for
            // the airports table. The two must agree, or the next migration would find a
            // difference.
            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 4326);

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

            // Booleans such as IsAddonAirport are stored as INTEGER, holding 0 or 1.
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
                .HasAnnotation("Sqlite:Srid", 4326);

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

            // Location is a complex property, so its latitude and longitude are kept as two REAL
            // columns in the airports table, not in a table of their own. It is a separate value
            // from the spatial Point column.
            b.ComplexProperty<Dictionary<string, object>>("Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
            {
                b1.Property<double>("Latitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_latitude");

                b1.Property<double>("Longitude")
                    .HasColumnType("REAL")
                    .HasColumnName("location_longitude");
            });

            b.HasKey("Id")
                .HasName("pk_airports");

            // Airports index both Bounds and Point. The other three tables index Point but not
            // Bounds.
            b.HasIndex("Bounds")
                .HasDatabaseName("ix_airports_bounds");

            b.HasIndex("Point")
                .HasDatabaseName("ix_airports_point");

            b.ToTable("airports", (string)null);
        });

        // A Gate has a generated INTEGER key. Its link to an airport runs through its ICAO column,
        // as set up in the relationship block further down.
        modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 4326);

            b.Property<double>("HeadingTrue")
                .HasColumnType("REAL")
                .HasColumnName("heading_true");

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
                .HasAnnotation("Sqlite:Srid", 4326);

            b.Property<double>("Radius")
                .HasColumnType("REAL")
                .HasColumnName("radius");

            // Type is an integer column, which is how an enum-like value is stored here.
            b.Property<int>("Type")
                .HasColumnType("INTEGER")
                .HasColumnName("type");

            // Each gate also stores a complex Location, flattened into location_latitude and
            // location_longitude columns beside the spatial point.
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

            // The index on ICAO supports looking up all gates of one airport, since ICAO is the
            // foreign key column for gates.
            b.HasIndex("ICAO")
                .HasDatabaseName("ix_gates_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_gates_point");

            b.ToTable("gates", (string)null);
        });

        // Helipad differs from Gate and Runway in linking to its airport through a dedicated
        // AirportId column rather than through ICAO.
        modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            // AirportId is required and has no length limit in the model. It is indexed on its own
            // further down.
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
                .HasAnnotation("Sqlite:Srid", 4326);

            b.Property<bool>("Closed")
                .HasColumnType("INTEGER")
                .HasColumnName("closed");

            b.Property<double>("HeadingTrue")
                .HasColumnType("REAL")
                .HasColumnName("heading_true");

            // A helipad's ICAO is capped at 5 characters, while gates and runways allow 8.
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
                .HasAnnotation("Sqlite:Srid", 4326);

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

            // Helipads carry three indexes: AirportId for the foreign key, ICAO, and Point.
            b.HasIndex("AirportId")
                .HasDatabaseName("ix_helipads_airport_id");

            b.HasIndex("ICAO")
                .HasDatabaseName("ix_helipads_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_helipads_point");

            b.ToTable("helipads", (string)null);
        });

        // Runway has the most columns of the four scenery tables, including three LatLonPoint
        // complex properties and a RunwayId complex property.
        modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 4326);

            // Closure is tracked separately for landing and takeoff, each as a 0 or 1 INTEGER.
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
                .HasAnnotation("Sqlite:Srid", 4326);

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

            // RunwayID is flattened into runway_id_designator and runway_id_number columns in the
            // runways table.
            b.ComplexProperty<Dictionary<string, object>>("RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
            {
                b1.Property<int>("Designator")
                    .HasColumnType("INTEGER")
                    .HasColumnName("runway_id_designator");

                // Number is a byte in the model but is stored as INTEGER, since SQLite has no
                // narrower integer type.
                b1.Property<byte>("Number")
                    .HasColumnType("INTEGER")
                    .HasColumnName("runway_id_number");
            });

            // StartLocation and ThresholdLocation each get a prefixed latitude and longitude
            // column pair. The prefixes keep them from clashing with the location_ columns.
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

            // Runways index ICAO, which is also their foreign key column, and Point.
            b.HasIndex("ICAO")
                .HasDatabaseName("ix_runways_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_runways_point");

            b.ToTable("runways", (string)null);
        });

        // Calling Entity again with the same type name configures the Gate entity declared above
        // rather than creating a new one. This block only adds the relationship.
        modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
        {
            // ICAO on gates references the airport key, and the constraint is required. Deleting
            // an airport row deletes its gates through the cascade.
            b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                .WithMany("Gates")
                .HasForeignKey("ICAO")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired()
                .HasConstraintName("fk_gates_airports_icao");

            b.Navigation("Airport");
        });

        // This is the Helipad relationship, keyed on AirportId with a cascade from airports.
        modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
        {
            // A required, cascading link means a helipad cannot exist without its airport, and
            // removing the airport removes its helipads.
            b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                .WithMany("Helipads")
                .HasForeignKey("AirportId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired()
                .HasConstraintName("fk_helipads_airports_airport_id");

            b.Navigation("Airport");
        });

        // Runways link to airports through ICAO with the same cascade, so removing one airport row
        // also deletes all its runways.
        modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
        {
            b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                .WithMany("Runways")
                .HasForeignKey("ICAO")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired()
                .HasConstraintName("fk_runways_airports_icao");

            b.Navigation("Airport");
        });

        // The Airport side exposes the reverse navigations. These collections are the WithMany
        // targets named in the three relationship blocks above, so their names must match those
        // strings.
        modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
        {
            b.Navigation("Gates");

            b.Navigation("Helipads");

            b.Navigation("Runways");
        });
    }
}
