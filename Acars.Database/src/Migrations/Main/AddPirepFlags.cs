/*
 * Moves the main SQLite database one schema step: Up adds a required text column "flags" to pireps
 * and makes acars.export_id non-nullable, and Down drops "flags" and lets export_id hold null
 * again. EF Core finds the class through its two attributes. It runs Up when updating the database
 * past this migration and Down when rolling back past it. It records applied migration IDs, so an
 * applied migration is skipped on later updates. BuildTargetModel changes no data; it describes
 * every entity, column, key, index and relationship as they stand once Up has run.
 */
using System;
using System.Collections.Generic;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Acars.Database.Migrations.Main;

/// <summary>
/// Migration bound to MainDbContext, so only that context's migration set includes it. The
/// Migration attribute's ID is what EF Core sorts, compares and stores in its history table to
/// decide whether Up still has to run. Its leading digits fix the order among the other migrations,
/// and the text after the underscore is the readable name. Renaming the class leaves the ID alone,
/// but changing the ID string makes an already-migrated database treat this step as not yet
/// applied.
/// </summary>
[DbContext(typeof(MainDbContext))]
[Migration("20250207204218_AddPirepFlags")]
public class AddPirepFlags : Migration
{
    /// <summary>
    /// Runs two schema operations in sequence, one on pireps and one on acars; neither depends on
    /// the other. The "flags" column is declared NOT NULL with a default of "". SQLite accepts ADD
    /// COLUMN with NOT NULL only when the column has a non-null default, and existing pirep rows
    /// take that default. Every pirep present before the migration therefore reads back with flags
    /// equal to "", not null.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // No maxLength is passed, so "flags" is unbounded TEXT, matching the Flags property in the
        // target model below, which is required and has no HasMaxLength. The CLR type string and
        // nullable false must agree with that property, or the next model comparison would see a
        // difference and propose another migration.
        migrationBuilder.AddColumn<string>(
            name: "flags",
            table: "pireps",
            type: "TEXT",
            nullable: false,
            defaultValue: "");

        // The old* arguments describe export_id as it stands now (TEXT, at most 36 characters,
        // nullable), so the provider can tell that only nullability and the default change. The
        // length stays 36. SQLite has no statement that changes a column's nullability in place,
        // so the provider handles this by rebuilding the acars table. The new default of "" is
        // what the column takes when an insert supplies no value.
        migrationBuilder.AlterColumn<string>(
            name: "export_id",
            table: "acars",
            type: "TEXT",
            maxLength: 36,
            nullable: false,
            defaultValue: "",
            oldClrType: typeof(string),
            oldType: "TEXT",
            oldMaxLength: 36,
            oldNullable: true);
    }

    /// <summary>
    /// Reverses both changes from Up. Dropping "flags" discards every value stored in it, and
    /// running Up again afterwards refills existing rows with "" rather than the old values.
    /// export_id becomes nullable again with no default. Rows whose export_id became "" keep that
    /// empty string, since nothing here turns "" back into null.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Removes the "flags" column and all data in it from every pirep row.
        migrationBuilder.DropColumn(
            name: "flags",
            table: "pireps");

        // Mirrors the AlterColumn in Up. nullable is true, and no defaultValue is passed, so after
        // rollback the column carries no default. oldMaxLength 36 with maxLength 36 keeps the
        // length limit unchanged.
        migrationBuilder.AlterColumn<string>(
            name: "export_id",
            table: "acars",
            type: "TEXT",
            maxLength: 36,
            nullable: true,
            oldClrType: typeof(string),
            oldType: "TEXT",
            oldMaxLength: 36);
    }

    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // Stores the EF Core product version string as a model annotation; it adds no table or
        // column.
        modelBuilder.HasAnnotation("ProductVersion", "9.0.1");

        // Maps the telemetry point type to the "acars" table, the table whose export_id the Up
        // method alters. Its pirep_id link is declared in the relationship pass further down.
        modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
        {
            // The integer key is filled by SQLite on insert (ValueGeneratedOnAdd), so new rows are
            // added with Id left at 0 and read back with the assigned value.
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            // Required and without a length limit, so acars_data can hold text of any size but
            // never null.
            b.Property<string>("AcarsData")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("acars_data");

            // SQLite has no date type, so DateTimeOffset values are stored as TEXT. The same
            // applies to every DateTimeOffset and DateTime property below.
            b.Property<DateTimeOffset>("CreatedAt")
                .HasColumnType("TEXT")
                .HasColumnName("created_at");

            b.Property<double>("Distance")
                .HasColumnType("REAL")
                .HasColumnName("distance");

            // Now required, matching the non-null column produced by Up; 36 is also the limit
            // passed to AlterColumn. A hyphenated GUID string is exactly 36 characters, so such a
            // value fits with no room to spare.
            b.Property<string>("ExportId")
                .IsRequired()
                .HasMaxLength(36)
                .HasColumnType("TEXT")
                .HasColumnName("export_id");

            // bool properties are stored as INTEGER, 0 or 1, here and in every other entity.
            b.Property<bool>("Exported")
                .HasColumnType("INTEGER")
                .HasColumnName("exported");

            b.Property<DateTimeOffset>("ExportedAt")
                .HasColumnType("TEXT")
                .HasColumnName("exported_at");

            // Log is optional (no IsRequired) and limited to 255 characters, unlike acars_data
            // above, which is unbounded.
            b.Property<string>("Log")
                .HasMaxLength(255)
                .HasColumnType("TEXT")
                .HasColumnName("log");

            b.Property<int>("LogType")
                .HasColumnType("INTEGER")
                .HasColumnName("log_type");

            // The column name "order" is an SQL keyword; EF Core quotes identifiers in the SQL it
            // emits for SQLite, so the name works as it stands.
            b.Property<int>("Order")
                .HasColumnType("INTEGER")
                .HasColumnName("order");

            b.Property<string>("Phase")
                .IsRequired()
                .HasMaxLength(36)
                .HasColumnType("TEXT")
                .HasColumnName("phase");

            // A plain int, not int?, so every telemetry row must reference a pirep; the
            // relationship pass makes this FK required with cascade delete.
            b.Property<int>("PirepId")
                .HasColumnType("INTEGER")
                .HasColumnName("pirep_id");

            b.Property<bool>("ShouldExport")
                .HasColumnType("INTEGER")
                .HasColumnName("should_export");

            // Primary and index names follow a snake_case "pk_table" and "ix_table_column"
            // pattern; these names are what appear in the database schema.
            b.HasKey("Id")
                .HasName("pk_acars");

            // Index on the foreign key, so loading a pirep's telemetry rows by pirep_id can use
            // it.
            b.HasIndex("PirepId")
                .HasDatabaseName("ix_acars_pirep_id");

            // The second argument is the schema. SQLite has no schemas, so it is null, and the
            // cast selects the string overload of ToTable.
            b.ToTable("acars", (string)null);
        });

        // Aircraft rows in the "aircraft" table, optionally tied to one flight through flight_id.
        modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<string>("DropdownAircraftName")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("dropdown_aircraft_name");

            // Nullable, so an aircraft can exist without a flight; the optional relationship is
            // declared in the relationship pass.
            b.Property<int?>("FlightId")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_id");

            // The JsonPropertyName annotations record the JSON name each property carries next to
            // its column name; they do not change the SQL column.
            b.Property<string>("Icao")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("icao")
                .HasAnnotation("Relational:JsonPropertyName", "icao");

            b.Property<string>("Ident")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("ident")
                .HasAnnotation("Relational:JsonPropertyName", "ident");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("name")
                .HasAnnotation("Relational:JsonPropertyName", "name");

            b.Property<string>("Registration")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("registration")
                .HasAnnotation("Relational:JsonPropertyName", "registration");

            // RemoteId is stored in column remote_id but carries the JSON name "id". The same
            // split appears on Airline, Fare, Flight and PirepField, while the local key Id is a
            // separate, database-generated value.
            b.Property<int>("RemoteId")
                .HasColumnType("INTEGER")
                .HasColumnName("remote_id")
                .HasAnnotation("Relational:JsonPropertyName", "id");

            b.Property<string>("Status")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("status")
                .HasAnnotation("Relational:JsonPropertyName", "status");

            b.Property<string>("SubfleetName")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("subfleet_name");

            b.Property<string>("Type")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("type")
                .HasAnnotation("Relational:JsonPropertyName", "type");

            b.HasKey("Id")
                .HasName("pk_aircraft");

            b.HasIndex("FlightId")
                .HasDatabaseName("ix_aircraft_flight_id");

            b.ToTable("aircraft", (string)null);
        });

        // Airline rows; this entity has no foreign key of its own, and pireps point at it through
        // airline_id.
        modelBuilder.Entity("Acars.Models.Client.Airline", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<string>("IATA")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("iata")
                .HasAnnotation("Relational:JsonPropertyName", "iata");

            b.Property<string>("ICAO")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("icao")
                .HasAnnotation("Relational:JsonPropertyName", "icao");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("name")
                .HasAnnotation("Relational:JsonPropertyName", "name");

            b.Property<int>("RemoteId")
                .HasColumnType("INTEGER")
                .HasColumnName("remote_id")
                .HasAnnotation("Relational:JsonPropertyName", "id");

            b.HasKey("Id")
                .HasName("pk_airlines");

            b.ToTable("airlines", (string)null);
        });

        // Fare rows, each optionally linked to one pirep.
        modelBuilder.Entity("Acars.Models.Client.Fare", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<int>("Capacity")
                .HasColumnType("INTEGER")
                .HasColumnName("capacity")
                .HasAnnotation("Relational:JsonPropertyName", "capacity");

            b.Property<string>("Code")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("code")
                .HasAnnotation("Relational:JsonPropertyName", "code");

            b.Property<int>("Count")
                .HasColumnType("INTEGER")
                .HasColumnName("count")
                .HasAnnotation("Relational:JsonPropertyName", "count");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("name")
                .HasAnnotation("Relational:JsonPropertyName", "name");

            b.Property<string>("Notes")
                .IsRequired()
                .HasMaxLength(1000)
                .HasColumnType("TEXT")
                .HasColumnName("notes")
                .HasAnnotation("Relational:JsonPropertyName", "notes");

            // Nullable, so a fare can exist with no pirep. The relationship pass marks this link
            // neither required nor cascading, unlike the telemetry link.
            b.Property<int?>("PirepId")
                .HasColumnType("INTEGER")
                .HasColumnName("pirep_id");

            b.Property<int>("RemoteId")
                .HasColumnType("INTEGER")
                .HasColumnName("remote_id")
                .HasAnnotation("Relational:JsonPropertyName", "id");

            b.Property<int>("Type")
                .HasColumnType("INTEGER")
                .HasColumnName("type")
                .HasAnnotation("Relational:JsonPropertyName", "type");

            // Value has no JSON name annotation, unlike the other fare properties listed here.
            b.Property<int>("Value")
                .HasColumnType("INTEGER")
                .HasColumnName("value");

            b.HasKey("Id")
                .HasName("pk_fares");

            b.HasIndex("PirepId")
                .HasDatabaseName("ix_fares_pirep_id");

            b.ToTable("fares", (string)null);
        });

        // Field rows can hang off a flight plan, a pirep, or neither, since both foreign keys are
        // nullable and each has its own index.
        modelBuilder.Entity("Acars.Models.Client.Field", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<bool>("Exported")
                .HasColumnType("INTEGER")
                .HasColumnName("exported");

            b.Property<int?>("FlightPlanId")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_plan_id");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("name")
                .HasAnnotation("Relational:JsonPropertyName", "name");

            b.Property<int?>("PirepId")
                .HasColumnType("INTEGER")
                .HasColumnName("pirep_id");

            // RemoteId here is a string of up to 50 characters, while PirepField below stores
            // RemoteId as an int.
            b.Property<string>("RemoteId")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("remote_id");

            b.Property<string>("Value")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("value")
                .HasAnnotation("Relational:JsonPropertyName", "value");

            b.HasKey("Id")
                .HasName("pk_fields");

            b.HasIndex("FlightPlanId")
                .HasDatabaseName("ix_fields_flight_plan_id");

            b.HasIndex("PirepId")
                .HasDatabaseName("ix_fields_pirep_id");

            b.ToTable("fields", (string)null);
        });

        // Flight rows, optionally linked to one SimBrief row through sim_brief_id.
        modelBuilder.Entity("Acars.Models.Client.Flight", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<string>("AltICAO")
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("alt_icao")
                .HasAnnotation("Relational:JsonPropertyName", "alt_airport_id");

            b.Property<string>("ArrivalICAO")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("arrival_icao")
                .HasAnnotation("Relational:JsonPropertyName", "arr_airport_id");

            b.Property<string>("ArrivalTime")
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("arrival_time")
                .HasAnnotation("Relational:JsonPropertyName", "arr_time");

            b.Property<string>("DepartureICAO")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("departure_icao")
                .HasAnnotation("Relational:JsonPropertyName", "dpt_airport_id");

            b.Property<string>("DepartureTime")
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("departure_time")
                .HasAnnotation("Relational:JsonPropertyName", "dpt_time");

            // Distance is kept as unbounded TEXT, not a number, so any arithmetic on it needs
            // parsing first.
            b.Property<string>("Distance")
                .HasColumnType("TEXT")
                .HasColumnName("distance")
                .HasAnnotation("Relational:JsonPropertyName", "distance");

            // A required TEXT column named fields, separate from the fields table above; that
            // table links to flight plans and pireps, not to flights.
            b.Property<string>("Fields")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("fields")
                .HasAnnotation("Relational:JsonPropertyName", "fields");

            // FlightNumber and FlightTime are plain ints with JSON names, stored as INTEGER and
            // never null.
            b.Property<int>("FlightNumber")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_number")
                .HasAnnotation("Relational:JsonPropertyName", "flight_number");

            b.Property<int>("FlightTime")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_time")
                .HasAnnotation("Relational:JsonPropertyName", "flight_time");

            b.Property<string>("FlightType")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("flight_type")
                .HasAnnotation("Relational:JsonPropertyName", "flight_type");

            b.Property<string>("Ident")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("ident")
                .HasAnnotation("Relational:JsonPropertyName", "ident");

            b.Property<int>("Level")
                .HasColumnType("INTEGER")
                .HasColumnName("level")
                .HasAnnotation("Relational:JsonPropertyName", "level");

            // float properties map to SQLite REAL just as double ones do.
            b.Property<float>("LoadFactor")
                .HasColumnType("REAL")
                .HasColumnName("load_factor")
                .HasAnnotation("Relational:JsonPropertyName", "load_factor");

            b.Property<float>("LoadFactorVariance")
                .HasColumnType("REAL")
                .HasColumnName("load_factor_variance")
                .HasAnnotation("Relational:JsonPropertyName", "load_factor_variance");

            // Required remote identifier, a string of up to 50 characters for flights, unlike the
            // int RemoteId on aircraft, airlines and fares.
            b.Property<string>("RemoteId")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("remote_id")
                .HasAnnotation("Relational:JsonPropertyName", "id");

            b.Property<string>("Route")
                .HasMaxLength(250)
                .HasColumnType("TEXT")
                .HasColumnName("route")
                .HasAnnotation("Relational:JsonPropertyName", "route");

            b.Property<string>("RouteCode")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("route_code")
                .HasAnnotation("Relational:JsonPropertyName", "route_code");

            b.Property<string>("RouteLeg")
                .IsRequired()
                .HasMaxLength(25)
                .HasColumnType("TEXT")
                .HasColumnName("route_leg")
                .HasAnnotation("Relational:JsonPropertyName", "route_leg");

            // Nullable string with no length limit; it is the foreign key to SimBrief's string Id,
            // and the index on it serves that link.
            b.Property<string>("SimBriefId")
                .HasColumnType("TEXT")
                .HasColumnName("sim_brief_id");

            b.HasKey("Id")
                .HasName("pk_flights");

            b.HasIndex("SimBriefId")
                .HasDatabaseName("ix_flights_sim_brief_id");

            b.ToTable("flights", (string)null);
        });

        // Flight plan rows. This entity has no outgoing foreign key; its FlightId is a required
        // string column, not a link to the flights table.
        modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<string>("AltICAO")
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("alt_icao");

            b.Property<string>("ArrivalAirportICAO")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("arrival_airport_icao");

            b.Property<string>("Briefing")
                .HasMaxLength(3000)
                .HasColumnType("TEXT")
                .HasColumnName("briefing");

            b.Property<double>("CargoWeight")
                .HasColumnType("REAL")
                .HasColumnName("cargo_weight");

            b.Property<double>("CruiseAlt")
                .HasColumnType("REAL")
                .HasColumnName("cruise_alt");

            // CurrentPositionIdx is an int that defaults to 0 when the property is unset.
            b.Property<int>("CurrentPositionIdx")
                .HasColumnType("INTEGER")
                .HasColumnName("current_position_idx");

            b.Property<string>("DepartureAirportICAO")
                .IsRequired()
                .HasMaxLength(5)
                .HasColumnType("TEXT")
                .HasColumnName("departure_airport_icao");

            b.Property<string>("FlightId")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("TEXT")
                .HasColumnName("flight_id");

            b.Property<int>("FlightPlanType")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_plan_type");

            b.Property<bool>("LoadedFromFile")
                .HasColumnType("INTEGER")
                .HasColumnName("loaded_from_file");

            b.Property<int>("PassengersCount")
                .HasColumnType("INTEGER")
                .HasColumnName("passengers_count");

            b.Property<int>("PointCount")
                .HasColumnType("INTEGER")
                .HasColumnName("point_count");

            // Points is required unbounded TEXT, alongside the separate integer PointCount column.
            b.Property<string>("Points")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("points");

            b.Property<string>("SimbriefId")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("TEXT")
                .HasColumnName("simbrief_id");

            // A complex property has no table or key of its own. Its two doubles are flattened
            // into the owner's row, so ArrivalCoords becomes arrival_coords_latitude and
            // arrival_coords_longitude in flight_plans. The same holds for DepartureCoords, TOC
            // and TOD below.
            b.ComplexProperty<Dictionary<string, object>>("ArrivalCoords", "Acars.Models.Client.FlightPlan.ArrivalCoords#LatLonPoint", b1 =>
                {
                    b1.Property<double>("Latitude")
                        .HasColumnType("REAL")
                        .HasColumnName("arrival_coords_latitude");

                    b1.Property<double>("Longitude")
                        .HasColumnType("REAL")
                        .HasColumnName("arrival_coords_longitude");
                });

            b.ComplexProperty<Dictionary<string, object>>("DepartureCoords", "Acars.Models.Client.FlightPlan.DepartureCoords#LatLonPoint", b1 =>
                {
                    b1.Property<double>("Latitude")
                        .HasColumnType("REAL")
                        .HasColumnName("departure_coords_latitude");

                    b1.Property<double>("Longitude")
                        .HasColumnType("REAL")
                        .HasColumnName("departure_coords_longitude");
                });

            b.ComplexProperty<Dictionary<string, object>>("TOC", "Acars.Models.Client.FlightPlan.TOC#LatLonPoint", b1 =>
                {
                    b1.Property<double>("Latitude")
                        .HasColumnType("REAL")
                        .HasColumnName("toc_latitude");

                    b1.Property<double>("Longitude")
                        .HasColumnType("REAL")
                        .HasColumnName("toc_longitude");
                });

            b.ComplexProperty<Dictionary<string, object>>("TOD", "Acars.Models.Client.FlightPlan.TOD#LatLonPoint", b1 =>
                {
                    b1.Property<double>("Latitude")
                        .HasColumnType("REAL")
                        .HasColumnName("tod_latitude");

                    b1.Property<double>("Longitude")
                        .HasColumnType("REAL")
                        .HasColumnName("tod_longitude");
                });

            b.HasKey("Id")
                .HasName("pk_flight_plans");

            b.ToTable("flight_plans", (string)null);
        });

        // Log item rows in the "log_item" table, each optionally tied to a pirep.
        modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<string>("Context")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("context");

            b.Property<DateTimeOffset>("CreatedAt")
                .HasColumnType("TEXT")
                .HasColumnName("created_at");

            // Index is an int column named "index", another SQL keyword that EF Core quotes in
            // generated SQL.
            b.Property<int>("Index")
                .HasColumnType("INTEGER")
                .HasColumnName("index");

            b.Property<string>("Log")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("log");

            b.Property<int?>("PirepId")
                .HasColumnType("INTEGER")
                .HasColumnName("pirep_id");

            b.Property<int>("Type")
                .HasColumnType("INTEGER")
                .HasColumnName("type");

            b.HasKey("Id")
                .HasName("pk_log_item");

            b.HasIndex("PirepId")
                .HasDatabaseName("ix_log_item_pirep_id");

            b.ToTable("log_item", (string)null);
        });

        // The pirep entity in the "pireps" table, the table whose new "flags" column Up creates.
        // It links to aircraft, airline, flight and flight plan, and is the principal for six
        // child collections.
        modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<bool>("Above10K")
                .HasColumnType("INTEGER")
                .HasColumnName("above10k");

            b.Property<bool>("Above18K")
                .HasColumnType("INTEGER")
                .HasColumnName("above18k");

            // AircraftId, AirlineId, FlightId and FlightPlanId are all nullable, so a pirep can be
            // saved before any of those rows are linked.
            b.Property<int?>("AircraftId")
                .HasColumnType("INTEGER")
                .HasColumnName("aircraft_id");

            b.Property<int?>("AirlineId")
                .HasColumnType("INTEGER")
                .HasColumnName("airline_id");

            // The ICAO columns on pireps allow 8 characters, while Flight and FlightPlan limit
            // their ICAO codes to 5.
            b.Property<string>("AltIcao")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("alt_icao");

            b.Property<DateTimeOffset>("ApproachTime")
                .HasColumnType("TEXT")
                .HasColumnName("approach_time");

            b.Property<DateTimeOffset>("ApproachTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("approach_time_system");

            b.Property<string>("ArrivalGate")
                .HasColumnType("TEXT")
                .HasColumnName("arrival_gate");

            b.Property<string>("ArrivalIcao")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("arrival_icao");

            b.Property<string>("ArrivalRunway")
                .HasColumnType("TEXT")
                .HasColumnName("arrival_runway");

            b.Property<DateTimeOffset>("BlocksOffTime")
                .HasColumnType("TEXT")
                .HasColumnName("blocks_off_time");

            b.Property<DateTimeOffset>("BlocksOffTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("blocks_off_time_system");

            b.Property<DateTimeOffset>("BlocksOnTime")
                .HasColumnType("TEXT")
                .HasColumnName("blocks_on_time");

            b.Property<DateTimeOffset>("BlocksOnTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("blocks_on_time_system");

            b.Property<DateTimeOffset>("BoardingTime")
                .HasColumnType("TEXT")
                .HasColumnName("boarding_time");

            b.Property<DateTimeOffset>("BoardingTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("boarding_time_system");

            // CreatedOn and ModifiedOn use DateTime, while the other pirep time stamps use
            // DateTimeOffset; both are stored as TEXT.
            b.Property<DateTime>("CreatedOn")
                .HasColumnType("TEXT")
                .HasColumnName("created_on");

            b.Property<string>("DepartureGate")
                .HasColumnType("TEXT")
                .HasColumnName("departure_gate");

            b.Property<string>("DepartureIcao")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("TEXT")
                .HasColumnName("departure_icao");

            b.Property<string>("DepartureRunway")
                .HasColumnType("TEXT")
                .HasColumnName("departure_runway");

            b.Property<bool>("DirectTakeoff")
                .HasColumnType("INTEGER")
                .HasColumnName("direct_takeoff");

            // A primitive collection keeps a list of simple values in one required TEXT column,
            // which EF Core stores as JSON, rather than in a separate table.
            b.PrimitiveCollection<string>("EngineStartStates")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("engine_start_states");

            b.Property<string>("Features")
                .HasColumnType("TEXT")
                .HasColumnName("features");

            // Required and without a length limit; this is the model side of the column added by
            // Up with default "".
            b.Property<string>("Flags")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("flags");

            b.Property<int?>("FlightId")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_id");

            b.Property<int>("FlightLevel")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_level");

            b.Property<int>("FlightNumber")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_number");

            b.Property<int?>("FlightPlanId")
                .HasColumnType("INTEGER")
                .HasColumnName("flight_plan_id");

            b.Property<string>("FlightType")
                .IsRequired()
                .HasMaxLength(20)
                .HasColumnType("TEXT")
                .HasColumnName("flight_type");

            // The fuel readings are double? and may be null, unlike the other numeric pirep
            // columns, which are never null.
            b.Property<double?>("FuelAtApproach")
                .HasColumnType("REAL")
                .HasColumnName("fuel_at_approach");

            b.Property<double?>("FuelAtLanding")
                .HasColumnType("REAL")
                .HasColumnName("fuel_at_landing");

            b.Property<double?>("FuelAtTakeOff")
                .HasColumnType("REAL")
                .HasColumnName("fuel_at_take_off");

            b.Property<double?>("FuelBlocksOff")
                .HasColumnType("REAL")
                .HasColumnName("fuel_blocks_off");

            b.Property<double?>("FuelBlocksOn")
                .HasColumnType("REAL")
                .HasColumnName("fuel_blocks_on");

            b.Property<bool>("IgnoreLightsRules")
                .HasColumnType("INTEGER")
                .HasColumnName("ignore_lights_rules");

            b.Property<double>("InitialAltitude")
                .HasColumnType("REAL")
                .HasColumnName("initial_altitude");

            b.Property<bool>("IsResuming")
                .HasColumnType("INTEGER")
                .HasColumnName("is_resuming");

            b.Property<DateTimeOffset>("LandedTime")
                .HasColumnType("TEXT")
                .HasColumnName("landed_time");

            b.Property<DateTimeOffset>("LandedTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("landed_time_system");

            b.Property<double>("LandingRate")
                .HasColumnType("REAL")
                .HasColumnName("landing_rate");

            // LastUpdateTimes and TimeTracker are required unbounded TEXT columns, so both must be
            // non-null on every save.
            b.Property<string>("LastUpdateTimes")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("last_update_times");

            b.Property<int>("LogCounter")
                .HasColumnType("INTEGER")
                .HasColumnName("log_counter");

            b.Property<DateTime>("ModifiedOn")
                .HasColumnType("TEXT")
                .HasColumnName("modified_on");

            b.Property<string>("Notes")
                .IsRequired()
                .HasMaxLength(1000)
                .HasColumnType("TEXT")
                .HasColumnName("notes");

            b.Property<int>("OrderCounter")
                .HasColumnType("INTEGER")
                .HasColumnName("order_counter");

            b.Property<int>("PlannedFlightTime")
                .HasColumnType("INTEGER")
                .HasColumnName("planned_flight_time");

            b.Property<int>("PreviousState")
                .HasColumnType("INTEGER")
                .HasColumnName("previous_state");

            // RemoteFlightId is optional and holds up to 50 characters, while RemoteId just below
            // is required with the same limit.
            b.Property<string>("RemoteFlightId")
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("remote_flight_id");

            b.Property<string>("RemoteId")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("remote_id");

            b.Property<string>("Route")
                .HasMaxLength(200)
                .HasColumnType("TEXT")
                .HasColumnName("route");

            b.Property<string>("RouteCode")
                .HasMaxLength(10)
                .HasColumnType("TEXT")
                .HasColumnName("route_code");

            // HasDefaultValue("") gives the column a database default. Together with
            // ValueGeneratedOnAdd, an insert that leaves RouteLeg unset receives "" from SQLite
            // instead of failing the NOT NULL rule.
            b.Property<string>("RouteLeg")
                .IsRequired()
                .ValueGeneratedOnAdd()
                .HasMaxLength(10)
                .HasColumnType("TEXT")
                .HasDefaultValue("")
                .HasColumnName("route_leg");

            b.Property<int>("SimType")
                .HasColumnType("INTEGER")
                .HasColumnName("sim_type");

            b.Property<string>("SourceName")
                .IsRequired()
                .HasMaxLength(255)
                .HasColumnType("TEXT")
                .HasColumnName("source_name");

            b.Property<DateTimeOffset>("StartTime")
                .HasColumnType("TEXT")
                .HasColumnName("start_time");

            b.Property<DateTimeOffset>("StartTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("start_time_system");

            b.Property<bool>("StartedWithBrakes")
                .HasColumnType("INTEGER")
                .HasColumnName("started_with_brakes");

            b.Property<int>("State")
                .HasColumnType("INTEGER")
                .HasColumnName("state");

            b.Property<DateTimeOffset>("TakeoffTime")
                .HasColumnType("TEXT")
                .HasColumnName("takeoff_time");

            b.Property<DateTimeOffset>("TakeoffTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("takeoff_time_system");

            b.Property<DateTimeOffset>("TaxiOutTime")
                .HasColumnType("TEXT")
                .HasColumnName("taxi_out_time");

            b.Property<DateTimeOffset>("TaxiOutTimeSystem")
                .HasColumnType("TEXT")
                .HasColumnName("taxi_out_time_system");

            b.Property<double>("ThresholdDistance")
                .HasColumnType("REAL")
                .HasColumnName("threshold_distance");

            b.Property<string>("TimeTracker")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("time_tracker");

            b.Property<bool>("TodPauseCompleted")
                .HasColumnType("INTEGER")
                .HasColumnName("tod_pause_completed");

            b.Property<int>("TodPauseDistance")
                .HasColumnType("INTEGER")
                .HasColumnName("tod_pause_distance");

            b.Property<bool>("TodPauseOn")
                .HasColumnType("INTEGER")
                .HasColumnName("tod_pause_on");

            b.Property<bool>("UseRealTime")
                .HasColumnType("INTEGER")
                .HasColumnName("use_real_time");

            // PauseLocation is flattened into pause_location_latitude and pause_location_longitude
            // on the pireps row.
            b.ComplexProperty<Dictionary<string, object>>("PauseLocation", "Acars.Models.Client.Pirep.PauseLocation#LatLonPoint", b1 =>
                {
                    b1.Property<double>("Latitude")
                        .HasColumnType("REAL")
                        .HasColumnName("pause_location_latitude");

                    b1.Property<double>("Longitude")
                        .HasColumnType("REAL")
                        .HasColumnName("pause_location_longitude");
                });

            // Each of the four foreign keys gets its own index, named ix_pireps_<column>.
            b.HasKey("Id")
                .HasName("pk_pireps");

            b.HasIndex("AircraftId")
                .HasDatabaseName("ix_pireps_aircraft_id");

            b.HasIndex("AirlineId")
                .HasDatabaseName("ix_pireps_airline_id");

            b.HasIndex("FlightId")
                .HasDatabaseName("ix_pireps_flight_id");

            b.HasIndex("FlightPlanId")
                .HasDatabaseName("ix_pireps_flight_plan_id");

            b.ToTable("pireps", (string)null);
        });

        // PirepField rows in "pirep_fields", each optionally tied to a pirep through a nullable
        // pirep_id.
        modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<bool>("Exported")
                .HasColumnType("INTEGER")
                .HasColumnName("exported");

            b.Property<bool>("FromFlight")
                .HasColumnType("INTEGER")
                .HasColumnName("from_flight");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("name")
                .HasAnnotation("Relational:JsonPropertyName", "name");

            b.Property<int?>("PirepId")
                .HasColumnType("INTEGER")
                .HasColumnName("pirep_id");

            // Here RemoteId is an int carrying the JSON name "id", unlike Field.RemoteId, which is
            // a string.
            b.Property<int>("RemoteId")
                .HasColumnType("INTEGER")
                .HasColumnName("remote_id")
                .HasAnnotation("Relational:JsonPropertyName", "id");

            b.Property<bool>("Required")
                .HasColumnType("INTEGER")
                .HasColumnName("required")
                .HasAnnotation("Relational:JsonPropertyName", "required");

            b.Property<string>("Slug")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("slug")
                .HasAnnotation("Relational:JsonPropertyName", "slug");

            b.Property<string>("Value")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("TEXT")
                .HasColumnName("value");

            b.HasKey("Id")
                .HasName("pk_pirep_fields");

            b.HasIndex("PirepId")
                .HasDatabaseName("ix_pirep_fields_pirep_id");

            b.ToTable("pirep_fields", (string)null);
        });

        // SimBrief uses a string primary key of up to 250 characters with no value generation, so
        // callers must set Id before saving; flights reference it through sim_brief_id.
        modelBuilder.Entity("Acars.Models.Client.SimBrief", b =>
        {
            b.Property<string>("Id")
                .HasMaxLength(250)
                .HasColumnType("TEXT")
                .HasColumnName("id")
                .HasAnnotation("Relational:JsonPropertyName", "id");

            b.Property<int>("AircraftId")
                .HasColumnType("INTEGER")
                .HasColumnName("aircraft_id")
                .HasAnnotation("Relational:JsonPropertyName", "aircraft_id");

            b.Property<string>("Url")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("TEXT")
                .HasColumnName("url")
                .HasAnnotation("Relational:JsonPropertyName", "url");

            b.HasKey("Id")
                .HasName("pk_sim_brief");

            b.ToTable("sim_brief", (string)null);

            // This JSON name annotation sits on the entity type itself, not on a property.
            b.HasAnnotation("Relational:JsonPropertyName", "simbrief");
        });

        // Violation rows in the "violation" table, each optionally tied to a pirep.
        modelBuilder.Entity("Acars.Models.Client.Violation", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<int>("Count")
                .HasColumnType("INTEGER")
                .HasColumnName("count");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(255)
                .HasColumnType("TEXT")
                .HasColumnName("name");

            b.Property<int?>("PirepId")
                .HasColumnType("INTEGER")
                .HasColumnName("pirep_id");

            b.Property<int>("Points")
                .HasColumnType("INTEGER")
                .HasColumnName("points");

            // RemoteId is optional here and limited to 36 characters, the same length as
            // acars.export_id.
            b.Property<string>("RemoteId")
                .HasMaxLength(36)
                .HasColumnType("TEXT")
                .HasColumnName("remote_id");

            b.Property<string>("ViolationDetails")
                .HasMaxLength(255)
                .HasColumnType("TEXT")
                .HasColumnName("violation_details");

            b.Property<DateTime>("ViolationTime")
                .HasColumnType("TEXT")
                .HasColumnName("violation_time");

            b.HasKey("Id")
                .HasName("pk_violation");

            b.HasIndex("PirepId")
                .HasDatabaseName("ix_violation_pirep_id");

            b.ToTable("violation", (string)null);
        });

        // The "version" table, with an integer key, a required Key of up to 15 characters and an
        // int CurrentVersion.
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

            b.Property<string>("Key")
                .IsRequired()
                .HasMaxLength(15)
                .HasColumnType("TEXT")
                .HasColumnName("key");

            b.HasKey("Id")
                .HasName("pk_version");

            b.ToTable("version", (string)null);
        });

        // Airport rows, keyed by a string Id of up to 6 characters with no value generation;
        // gates, helipads and runways all point at this key.
        modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
        {
            b.Property<string>("Id")
                .HasMaxLength(6)
                .HasColumnType("TEXT")
                .HasColumnName("id");

            b.Property<double>("Altitude")
                .HasColumnType("REAL")
                .HasColumnName("altitude");

            // NetTopologySuite geometry stored in a GEOMETRY column with SRID 4326, the WGS 84
            // longitude/latitude system; Point below is stored the same way as a POINT.
            b.Property<NetTopologySuite.Geometries.Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 4326);

            // IsUnicode(true) marks these text columns as Unicode; in SQLite they are still plain
            // TEXT.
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
                .IsUnicode(true)
                .HasColumnType("TEXT")
                .HasColumnName("name");

            b.Property<NetTopologySuite.Geometries.Point>("Point")
                .HasColumnType("POINT")
                .HasColumnName("point")
                .HasAnnotation("Sqlite:Srid", 4326);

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

            // Location stores latitude and longitude as plain REAL columns next to the spatial
            // point column, so the position is available in both forms on each airport row.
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
                .HasName("pk_airport");

            // Named indexes on the Bounds and Point geometry columns.
            b.HasIndex("Bounds")
                .HasDatabaseName("ix_airport_bounds");

            b.HasIndex("Point")
                .HasDatabaseName("ix_airport_point");

            b.ToTable("airport", (string)null);
        });

        // Gate rows. Their ICAO column is the required foreign key to Airport.Id, declared with
        // cascade delete in the relationship pass.
        modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<NetTopologySuite.Geometries.Geometry>("Bounds")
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

            b.Property<NetTopologySuite.Geometries.Point>("Point")
                .HasColumnType("POINT")
                .HasColumnName("point")
                .HasAnnotation("Sqlite:Srid", 4326);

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
                .HasName("pk_gate");

            // This index on ICAO also serves the gate-to-airport foreign key.
            b.HasIndex("ICAO")
                .HasDatabaseName("ix_gate_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_gate_point");

            b.ToTable("gate", (string)null);
        });

        // Helipad rows. Unlike gates and runways, helipads reach their airport through a separate
        // AirportId column, with ICAO kept as its own indexed field.
        modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            // Required TEXT with no length limit, used as the foreign key to Airport.Id.
            b.Property<string>("AirportId")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("airport_id");

            b.Property<double>("AltitudeFeet")
                .HasColumnType("REAL")
                .HasColumnName("altitude_feet");

            b.Property<NetTopologySuite.Geometries.Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 4326);

            b.Property<bool>("Closed")
                .HasColumnType("INTEGER")
                .HasColumnName("closed");

            b.Property<double>("HeadingTrue")
                .HasColumnType("REAL")
                .HasColumnName("heading_true");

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

            b.Property<NetTopologySuite.Geometries.Point>("Point")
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
                .HasName("pk_helipad");

            b.HasIndex("AirportId")
                .HasDatabaseName("ix_helipad_airport_id");

            b.HasIndex("ICAO")
                .HasDatabaseName("ix_helipad_icao");

            b.HasIndex("Point")
                .HasDatabaseName("ix_helipad_point");

            b.ToTable("helipad", (string)null);
        });

        // Runway rows, linked to their airport through ICAO like gates.
        modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("id");

            b.Property<NetTopologySuite.Geometries.Geometry>("Bounds")
                .HasColumnType("GEOMETRY")
                .HasColumnName("bounds")
                .HasAnnotation("Sqlite:Srid", 4326);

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

            b.Property<NetTopologySuite.Geometries.Point>("Point")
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

            // RunwayID is flattened into two INTEGER columns: an int Designator and a byte Number.
            // A byte only holds values from 0 to 255, but SQLite stores it as an ordinary integer.
            b.ComplexProperty<Dictionary<string, object>>("RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                {
                    b1.Property<int>("Designator")
                        .HasColumnType("INTEGER")
                        .HasColumnName("runway_id_designator");

                    b1.Property<byte>("Number")
                        .HasColumnType("INTEGER")
                        .HasColumnName("runway_id_number");
                });

            // StartLocation and ThresholdLocation each add their own latitude/longitude column
            // pair to the runways row, alongside Location.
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

        // The relationship pass starts here, after every entity has been declared, so each HasOne
        // can name its principal type by string.
        modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
            {
                // Required link with cascade delete: deleting a pirep removes its telemetry rows.
                // A null inverse name in HasOne means the child has no navigation back;
                // WithMany("Acars") names the pirep's collection.
                b.HasOne("Acars.Models.Client.Pirep", null)
                    .WithMany("Acars")
                    .HasForeignKey("PirepId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired()
                    .HasConstraintName("fk_acars_pireps_pirep_id");
            });

        modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
            {
                // Optional link: no IsRequired or OnDelete is given, so an aircraft's flight_id
                // may be null.
                b.HasOne("Acars.Models.Client.Flight", null)
                    .WithMany("Aircraft")
                    .HasForeignKey("FlightId")
                    .HasConstraintName("fk_aircraft_flights_flight_id");
            });

        // Optional fare-to-pirep link; unlike the telemetry link, it declares no cascade delete.
        modelBuilder.Entity("Acars.Models.Client.Fare", b =>
            {
                b.HasOne("Acars.Models.Client.Pirep", null)
                    .WithMany("Fares")
                    .HasForeignKey("PirepId")
                    .HasConstraintName("fk_fares_pireps_pirep_id");
            });

        // A field can reference a flight plan (collection FlightPlanFields) and a pirep
        // (collection Fields) through two independent optional links.
        modelBuilder.Entity("Acars.Models.Client.Field", b =>
            {
                b.HasOne("Acars.Models.Client.FlightPlan", null)
                    .WithMany("FlightPlanFields")
                    .HasForeignKey("FlightPlanId")
                    .HasConstraintName("fk_fields_flight_plans_flight_plan_id");

                b.HasOne("Acars.Models.Client.Pirep", null)
                    .WithMany("Fields")
                    .HasForeignKey("PirepId")
                    .HasConstraintName("fk_fields_pireps_pirep_id");
            });

        modelBuilder.Entity("Acars.Models.Client.Flight", b =>
            {
                // Many flights can share one SimBrief row. WithMany() with no name means SimBrief
                // has no collection of flights, and the key type is string to match SimBrief.Id.
                b.HasOne("Acars.Models.Client.SimBrief", "SimBrief")
                    .WithMany()
                    .HasForeignKey("SimBriefId")
                    .HasConstraintName("fk_flights_sim_brief_sim_brief_id");

                b.Navigation("SimBrief");
            });

        // Log items appear on the pirep as its DisplayLogs collection.
        modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
            {
                b.HasOne("Acars.Models.Client.Pirep", null)
                    .WithMany("DisplayLogs")
                    .HasForeignKey("PirepId")
                    .HasConstraintName("fk_log_item_pireps_pirep_id");
            });

        // Four optional many-to-one links out of pirep. Each WithMany() is unnamed, so the
        // aircraft, airline, flight and flight plan have no pirep collection; only the pirep side
        // has navigation properties.
        modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
            {
                b.HasOne("Acars.Models.Client.Aircraft", "Aircraft")
                    .WithMany()
                    .HasForeignKey("AircraftId")
                    .HasConstraintName("fk_pireps_aircraft_aircraft_id");

                b.HasOne("Acars.Models.Client.Airline", "Airline")
                    .WithMany()
                    .HasForeignKey("AirlineId")
                    .HasConstraintName("fk_pireps_airlines_airline_id");

                b.HasOne("Acars.Models.Client.Flight", "Flight")
                    .WithMany()
                    .HasForeignKey("FlightId")
                    .HasConstraintName("fk_pireps_flights_flight_id");

                b.HasOne("Acars.Models.Client.FlightPlan", "FlightPlan")
                    .WithMany()
                    .HasForeignKey("FlightPlanId")
                    .HasConstraintName("fk_pireps_flight_plans_flight_plan_id");

                b.Navigation("Aircraft");

                b.Navigation("Airline");

                b.Navigation("Flight");

                b.Navigation("FlightPlan");
            });

        // Pirep fields appear on the pirep as its PirepFields collection, separate from the Fields
        // collection filled from the fields table.
        modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
            {
                b.HasOne("Acars.Models.Client.Pirep", null)
                    .WithMany("PirepFields")
                    .HasForeignKey("PirepId")
                    .HasConstraintName("fk_pirep_fields_pireps_pirep_id");
            });

        // Violations appear on the pirep as its RuleViolations collection; the link is optional.
        modelBuilder.Entity("Acars.Models.Client.Violation", b =>
            {
                b.HasOne("Acars.Models.Client.Pirep", null)
                    .WithMany("RuleViolations")
                    .HasForeignKey("PirepId")
                    .HasConstraintName("fk_violation_pireps_pirep_id");
            });

        // Required and cascading: deleting an airport deletes its gates. The foreign key is
        // gate.ICAO, matched against the airport's string primary key Id.
        modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
            {
                b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                    .WithMany("Gates")
                    .HasForeignKey("ICAO")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired()
                    .HasConstraintName("fk_gate_airport_icao");

                b.Navigation("Airport");
            });

        // Helipads cascade with their airport as well, keyed through airport_id instead of ICAO.
        modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
            {
                b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                    .WithMany("Helipads")
                    .HasForeignKey("AirportId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired()
                    .HasConstraintName("fk_helipad_airport_airport_id");

                b.Navigation("Airport");
            });

        // Runways use ICAO as the foreign key to Airport.Id and are deleted with their airport.
        modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
            {
                b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                    .WithMany("Runways")
                    .HasForeignKey("ICAO")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired()
                    .HasConstraintName("fk_runways_airport_icao");

                b.Navigation("Airport");
            });

        // The last pass declares principal-side collection navigations, whose relationships were
        // already set up above.
        modelBuilder.Entity("Acars.Models.Client.Flight", b =>
            {
                b.Navigation("Aircraft");
            });

        modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
            {
                b.Navigation("FlightPlanFields");
            });

        // The six pirep collections named in the WithMany calls above: telemetry, logs, fares,
        // fields, pirep fields and violations.
        modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
            {
                b.Navigation("Acars");

                b.Navigation("DisplayLogs");

                b.Navigation("Fares");

                b.Navigation("Fields");

                b.Navigation("PirepFields");

                b.Navigation("RuleViolations");
            });

        // The airport's Gates, Helipads and Runways collections, matching the three cascading
        // links declared above.
        modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
            {
                b.Navigation("Gates");

                b.Navigation("Helipads");

                b.Navigation("Runways");
            });
#pragma warning restore 612, 618
    }
}
