/*
 * Moves the point and bounds columns of the runways, helipads, gates and airports tables from
 * spatial reference ID 4326 to 3857, and moves them back when the migration is reverted. Up and
 * Down make the same eight AlterColumn calls in the same table order, with the new and old SRID
 * annotations swapped between them. Every call repeats the same store type, CLR type and
 * nullability on both sides, so the Srid annotation is the only change EF Core sees. The
 * attributes bind the class to SceneryDbContext and give it its place in the ordered migration
 * history; the EF Core migrator calls Up or Down depending on direction. BuildTargetModel
 * describes the whole scenery model as it stands once this migration has been applied, including
 * the new SRID on every spatial property.
 */
using System;
using System.Collections.Generic;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Scenery
{
    /// <inheritdoc />
    [DbContext(typeof(SceneryDbContext))]
    [Migration("20241226165942_ChangeGeometry")]
    public class ChangeGeometry : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new side (Annotation) and the old side (OldAnnotation) differ only in Srid, 3857
            // versus 4326. The column stays a nullable POINT mapped to a NetTopologySuite Point.
            // No statement in Up converts the coordinate values already stored, so existing rows
            // keep the numbers they had before the SRID change.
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

            // Bounds is typed as the general Geometry rather than Point, so the column is GEOMETRY
            // and can hold any shape. Otherwise this follows the same pattern as the point column
            // above: nullable before and after, with only the SRID moving to 3857.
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

            // Same SRID change for the helipads table. Each table has exactly one point and one
            // bounds column, so every table gets two calls.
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

            // Helipad bounds, again GEOMETRY and nullable, with only the SRID annotation changing.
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

            // Gates point column. The gate entity in the target model below carries the same 3857
            // annotation, which keeps the migration and the model in agreement.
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

            // Gates bounds column. It is altered even though the target model below defines no
            // index on gate bounds; only airports has a bounds index.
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

            // Airports come last. The runways, helipads and gates rows all point at airports
            // through foreign keys, but none of these calls touches a key column.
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

            // This is the final spatial column in Up. After it, all eight geometry columns carry
            // SRID 3857, which matches every Bounds and Point property in BuildTargetModel.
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
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up call for call. Annotation now holds 4326 and OldAnnotation holds
            // 3857, so a revert restores the previous SRID on each column. Like Up, it rewrites no
            // stored coordinates.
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

            // Runway bounds go back to 4326. Type and nullability are repeated unchanged so the
            // revert produces no other schema difference.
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

            // Helipad point column reverted to 4326.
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

            // Helipad bounds reverted to 4326.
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

            // Gate point column reverted to 4326.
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

            // Gate bounds reverted to 4326.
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

            // Airport point column reverted to 4326.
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

            // Airport bounds reverted to 4326. After this call, no column altered by Up still
            // carries 3857.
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
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records the EF Core tool version that produced this model description. It is
            // metadata only and creates no schema object.
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.0");

            modelBuilder.Entity("Acars.Models.Database.DbVersion", b =>
                {
                    // ValueGeneratedOnAdd lets SQLite assign the id when a row is inserted, so new
                    // entities can leave Id at its default.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // SQLite has no native date type, so the DateTime is stored in a TEXT column.
                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    b.Property<int>("CurrentVersion")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_version");

                    // Key must be non-null and is capped at 15 characters.
                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    b.HasKey("Id")
                        .HasName("pk_version");

                    // The schema argument is null because SQLite has no schemas; only the table
                    // name is used.
                    b.ToTable("version", (string)null);
                });

            // Airport uses a string primary key of at most 6 characters. Unlike the other scenery
            // entities, it is not generated by the database and must be supplied by the caller.
            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<double>("Altitude")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude");

                    // Nullable GEOMETRY column carrying SRID 3857. This is the model-side
                    // counterpart of the airports bounds change in Up.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 3857);

                    // City, Country, Name, SceneryFilePath, SceneryName and State are all marked
                    // Unicode with explicit maximum lengths. City and Country may be null because
                    // IsRequired is absent.
                    b.Property<string>("City")
                        .HasMaxLength(200)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("city");

                    b.Property<string>("Country")
                        .HasMaxLength(100)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("country");

                    b.Property<string>("FaaCode")
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("faa_code");

                    // IATA and ICAO are both required and capped at 8 characters. No index or key
                    // is defined on either column in this model.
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

                    // A bool property stored as INTEGER, which is how SQLite keeps boolean values.
                    b.Property<bool>("IsAddonAirport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("is_addon_airport");

                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    // The airport Point is nullable and uses SRID 3857, matching the altered
                    // airports point column.
                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 3857);

                    b.Property<string>("SceneryFilePath")
                        .HasMaxLength(500)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("scenery_file_path");

                    b.Property<string>("SceneryName")
                        .HasMaxLength(255)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("scenery_name");

                    b.Property<string>("State")
                        .HasMaxLength(50)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("state");

                    b.Property<double>("TransitionAltitude")
                        .HasColumnType("REAL")
                        .HasColumnName("transition_altitude");

                    b.Property<double>("TransitionLevel")
                        .HasColumnType("REAL")
                        .HasColumnName("transition_level");

                    // Location is a complex property, not a separate table. Its Latitude and
                    // Longitude are flattened into the location_latitude and location_longitude
                    // columns of airports, which sit alongside the separate Point geometry.
                    b.ComplexProperty<Dictionary<string, object>>("Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    // The primary key is the string Id, so every foreign key in the relationship
                    // section below that names no principal key refers to this Id.
                    b.HasKey("Id")
                        .HasName("pk_airports");

                    // Airports is the only table here with an index on its bounds column; the
                    // other tables index only their point column.
                    b.HasIndex("Bounds")
                        .HasDatabaseName("ix_airports_bounds");

                    // Index on the point column, named in the same ix_<table>_<column> style used
                    // throughout this model.
                    b.HasIndex("Point")
                        .HasDatabaseName("ix_airports_point");

                    b.ToTable("airports", (string)null);
                });

            // Gate has a database-generated integer key and holds its airport reference in the
            // ICAO column.
            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Gate bounds, nullable GEOMETRY with SRID 3857.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 3857);

                    b.Property<double>("HeadingTrue")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_true");

                    // ICAO is required and capped at 8 characters. The relationship below uses it
                    // as the foreign key to the airport primary key Id, which is itself capped at
                    // 6.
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

                    // Type is stored as a plain INTEGER column.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    // Gate location is flattened into two REAL columns, the same way as for
                    // airports.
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

                    // Index on the foreign key column ICAO, so finding all gates of one airport
                    // can use the index.
                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_gates_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_gates_point");

                    b.ToTable("gates", (string)null);
                });

            // Helipad has both an AirportId and an ICAO column. Only AirportId serves as the
            // foreign key, as the relationship section below shows.
            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // AirportId is required and has no declared maximum length, unlike the Id
                    // column it references.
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

                    // Helipad ICAO is limited to 5 characters, shorter than the 8 allowed on the
                    // other tables.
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

                    // Nullable point with SRID 3857, matching the helipads change in Up.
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

                    // Location flattened into location_latitude and location_longitude on the
                    // helipads table.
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

                    // Index on the foreign key AirportId. ICAO and Point have separate indexes
                    // defined right after it.
                    b.HasIndex("AirportId")
                        .HasDatabaseName("ix_helipads_airport_id");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_helipads_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_helipads_point");

                    b.ToTable("helipads", (string)null);
                });

            // Runway uses a generated integer key, an ICAO foreign key, and four complex
            // properties that spread across eight extra columns.
            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Runway bounds, nullable GEOMETRY with SRID 3857.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 3857);

                    // The closed-for-landing and closed-for-takeoff flags are separate booleans,
                    // each stored as INTEGER.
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

                    // Runway point with SRID 3857, matching the runways change in Up.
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

                    // RunwayID is stored as two INTEGER columns. Designator maps to an int and
                    // Number maps to a byte, so Number values outside 0 to 255 cannot be read back
                    // into the property.
                    b.ComplexProperty<Dictionary<string, object>>("RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

                    // StartLocation and ThresholdLocation each get their own column pair, with the
                    // property name as prefix, so the three LatLonPoint values on a runway never
                    // share a column.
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

                    // Index on the foreign key ICAO, which links runways to their airport.
                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_runways_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_runways_point");

                    b.ToTable("runways", (string)null);
                });

            // Relationships are declared after all entities. Each gate requires an airport reached
            // through ICAO. Cascade means deleting an airport also deletes its gates, and
            // fk_gates_airports_icao names the constraint.
            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Gates")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_gates_airports_icao");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    // Helipads link through AirportId instead of ICAO, also required and with
                    // cascade delete.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Helipads")
                        .HasForeignKey("AirportId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_helipads_airports_airport_id");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    // Runways link through ICAO to the airport key, with cascade delete like
                    // gates. Deleting an airport therefore removes its runways, gates and helipads
                    // together.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Runways")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_runways_airports_icao");

                    b.Navigation("Airport");
                });

            // These three collection navigations on Airport are the inverse sides of the three
            // HasOne/WithMany relationships above.
            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    b.Navigation("Gates");

                    b.Navigation("Helipads");

                    b.Navigation("Runways");
                });
#pragma warning restore 612, 618
        }
    }
}
