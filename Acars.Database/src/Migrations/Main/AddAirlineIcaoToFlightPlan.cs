/*
 * Adds a required airline_icao text column to the flight_plans table and records the whole Entity
 * Framework Core model that results. Up adds the column with an empty-string default so that rows
 * already in the table get a value. Down drops the column, which discards whatever was stored in
 * it. BuildTargetModel works in three passes over MainDbContext as it stands after Up. It first
 * gives each entity's properties, keys and indexes, then the foreign keys between entities, and
 * then the inverse navigations. The two class attributes tie the migration to MainDbContext and
 * give it the id that places it in the migration sequence.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    /// <inheritdoc />
    [DbContext(typeof(Context.MainDbContext))]
    [Migration("20260225090432_AddAirlineIcaoToFlightPlan")]
    public class AddAirlineIcaoToFlightPlan : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite only lets ALTER TABLE add a NOT NULL column when a non-null default is given.
            // The empty-string default therefore fills every existing flight_plans row, so a plan
            // saved before this migration reads back with AirlineICAO equal to "" rather than
            // null. Code that treats the field as required must accept that value. The limit of 3
            // is model metadata; the column type stays plain TEXT, so the limit is not part of the
            // column type itself.
            migrationBuilder.AddColumn<string>(
                name: "airline_icao",
                table: "flight_plans",
                type: "TEXT",
                maxLength: 3,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up by removing airline_icao, and the stored airline codes are lost. Running
            // Up again refills the column with empty strings, not the earlier values. The name and
            // table must match Up exactly, or the drop targets a column that does not exist.
            migrationBuilder.DropColumn(
                name: "airline_icao",
                table: "flight_plans");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Annotations are model metadata only. They change no table, column or key, and the
            // obsolete-member warnings (CS0612, CS0618) are silenced only around this method.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.3");

            // Entities are named by a string holding the full type name, so this description
            // stands on its own and does not take its shape from the current model classes.
            // AcarsTelemetryPoint rows live in table acars. Each row is tied to exactly one pirep
            // through the non-null pirep_id, which the relationship section further down makes a
            // cascading foreign key.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    // An integer key with ValueGeneratedOnAdd is assigned by the database on
                    // insert. Code that creates a row leaves Id at 0 and reads the assigned value
                    // after saving; the same pattern holds for every int Id below that carries
                    // ValueGeneratedOnAdd.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // acars_data is NOT NULL and has no length cap, unlike log below, which is
                    // nullable and limited to 255 characters.
                    b.Property<string>("AcarsData")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("acars_data");

                    // EF Core's SQLite provider stores DateTimeOffset values as TEXT, and the text
                    // includes the offset. That applies to created_at here and to every
                    // DateTimeOffset column in this model.
                    b.Property<DateTimeOffset>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    // Distance here is a non-null double in a REAL column, whereas Flight.Distance
                    // further down is a nullable string in TEXT. Values moving between the two
                    // need an explicit conversion.
                    b.Property<double>("Distance")
                        .HasColumnType("REAL")
                        .HasColumnName("distance");

                    // ExportId, Exported, ExportedAt and ShouldExport are independent columns; the
                    // schema derives none of them from another. Code that marks a point as
                    // exported has to keep all four consistent itself.
                    b.Property<string>("ExportId")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("export_id");

                    // bool properties are stored as INTEGER, 0 for false and 1 for true. This
                    // applies to every bool column in this model.
                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    // ExportedAt is a non-nullable DateTimeOffset, so a point that was never
                    // exported still holds a timestamp rather than NULL: the type's default unless
                    // code sets one. Test Exported rather than checking ExportedAt for null.
                    b.Property<DateTimeOffset>("ExportedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("exported_at");

                    // Nullable and capped at 255 characters; NULL and an empty string are distinct
                    // stored values here.
                    b.Property<string>("Log")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    // LogSubtype, LogType and State are plain INTEGER columns with no check
                    // constraint. The schema accepts any int, so whatever meaning the numbers
                    // carry is defined outside this model.
                    b.Property<int>("LogSubtype")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_subtype");

                    b.Property<int>("LogType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_type");

                    // The column is named order, which is an SQL keyword. EF quotes identifiers in
                    // the SQL it generates, but hand-written SQL against acars must quote this
                    // column too.
                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order");

                    // Phase is required, so a point cannot be saved without a phase string, and it
                    // holds at most 36 characters.
                    b.Property<string>("Phase")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("phase");

                    // A non-nullable int foreign key, so every telemetry point must name an
                    // existing pirep when foreign keys are enforced.
                    b.Property<int>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // A separate flag from Exported; the schema does not require one to imply the
                    // other.
                    b.Property<bool>("ShouldExport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("should_export");

                    // Stored as an INTEGER with no constraint, like LogType and LogSubtype above.
                    b.Property<int>("State")
                        .HasColumnType("INTEGER")
                        .HasColumnName("state");

                    // The primary key gets an explicit name. Keys, indexes and constraints across
                    // this model follow a pk_, ix_ and fk_ prefix followed by the snake_case table
                    // and column, matching the explicit column names.
                    b.HasKey("Id")
                        .HasName("pk_acars");

                    // This index on pirep_id lets queries that load one pirep's telemetry avoid a
                    // full table scan, and it also serves the cascade delete from pireps.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_acars_pirep_id");

                    // The second argument is the schema name. Null leaves the table unqualified,
                    // which is the usual case for SQLite.
                    b.ToTable("acars", (string)null);
                });

            // Aircraft rows go to table aircraft and can hang off a flight through the nullable
            // flight_id. Pireps also point at aircraft rows through their own aircraft_id,
            // declared in the relationship section.
            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    // Id is the local key. RemoteId below is a separate column, so local and
                    // remote identifiers live in different fields, and a lookup by remote id must
                    // filter on remote_id.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // DropdownAircraftName and SubfleetName carry no JSON property name
                    // annotation, unlike the other text properties of Aircraft. They are stored
                    // like the rest but have no recorded JSON name.
                    b.Property<string>("DropdownAircraftName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("dropdown_aircraft_name");

                    // Nullable, so an aircraft row can exist without any flight. The matching
                    // relationship below has no cascade.
                    b.Property<int?>("FlightId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_id");

                    // The Relational:JsonPropertyName annotation records the JSON name of the
                    // property next to its column name. The column is still set by HasColumnName,
                    // so the annotation does not rename the column.
                    b.Property<string>("Icao")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao")
                        .HasAnnotation("Relational:JsonPropertyName", "icao");

                    // Ident, Name, Registration, Status and Type share the
                    // required-with-25-character-limit shape. Only Icao is shorter, at 5
                    // characters.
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

                    // RemoteId is stored in remote_id while its recorded JSON name is "id". The
                    // local Id column has no JSON name at all, so the two ids cannot be confused
                    // by name in this metadata.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // Status is free text up to 25 characters; the schema puts no set of allowed
                    // values on it.
                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("status")
                        .HasAnnotation("Relational:JsonPropertyName", "status");

                    // Required, with a 50-character limit, and no JSON name annotation, as noted
                    // for DropdownAircraftName.
                    b.Property<string>("SubfleetName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("subfleet_name");

                    // Type is a string on Aircraft, whereas Fare.Type further down is an int. Both
                    // are recorded under the JSON name "type".
                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("type")
                        .HasAnnotation("Relational:JsonPropertyName", "type");

                    // The primary key of aircraft is the local Id, not remote_id; the schema does
                    // not make remote_id unique.
                    b.HasKey("Id")
                        .HasName("pk_aircraft");

                    // Supports loading the aircraft of one flight through the AircraftList
                    // navigation declared at the end of this method.
                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_aircraft_flight_id");

                    // The table name is singular, aircraft, while most other tables in this model
                    // use plural names.
                    b.ToTable("aircraft", (string)null);
                });

            // Airline has no foreign key of its own. Pireps reference it through their nullable
            // airline_id, and no inverse collection is declared on Airline.
            modelBuilder.Entity("Acars.Models.Client.Airline", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // IATA and ICAO are both required and capped at 5 characters.
                    // FlightPlan.AirlineICAO, added by this migration, is capped at 3, so not
                    // every value that fits here fits there.
                    b.Property<string>("IATA")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("iata")
                        .HasAnnotation("Relational:JsonPropertyName", "iata");

                    // This is the column comparable to flight_plans.airline_icao, but the schema
                    // links the two tables by no foreign key.
                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao")
                        .HasAnnotation("Relational:JsonPropertyName", "icao");

                    // The airline name, required and at most 50 characters.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasAnnotation("Relational:JsonPropertyName", "name");

                    // RemoteId is an int recorded under JSON name "id", the same pattern as
                    // Aircraft.RemoteId.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // The key is the local Id; there is no index on icao or remote_id, so lookups
                    // by either scan the table.
                    b.HasKey("Id")
                        .HasName("pk_airlines");

                    // The table airlines has no other constraints beyond its primary key.
                    b.ToTable("airlines", (string)null);
                });

            // Fare rows go to table fares and can be attached to a pirep through the nullable
            // pirep_id. Without a pirep they stand alone.
            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Capacity, Count and Value are independent integers. The schema does not
                    // enforce Count being at most Capacity, so any such rule belongs to the code
                    // that fills them.
                    b.Property<int>("Capacity")
                        .HasColumnType("INTEGER")
                        .HasColumnName("capacity")
                        .HasAnnotation("Relational:JsonPropertyName", "capacity");

                    // Code is required and at most 5 characters.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("code")
                        .HasAnnotation("Relational:JsonPropertyName", "code");

                    // Count is recorded under JSON name "count"; Value further down has no JSON
                    // name.
                    b.Property<int>("Count")
                        .HasColumnType("INTEGER")
                        .HasColumnName("count")
                        .HasAnnotation("Relational:JsonPropertyName", "count");

                    // Required, with a 50-character limit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasAnnotation("Relational:JsonPropertyName", "name");

                    // Notes is required, so an absent note must be stored as an empty string
                    // rather than NULL. It is capped at 1000 characters.
                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes")
                        .HasAnnotation("Relational:JsonPropertyName", "notes");

                    // Nullable, so a fare can exist without a pirep. Deleting a pirep does not
                    // cascade to its fares in the database.
                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // Same int RemoteId under JSON name "id" as Aircraft and Airline.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // Type is an int here, unlike the string Aircraft.Type.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type")
                        .HasAnnotation("Relational:JsonPropertyName", "type");

                    // Value has no JSON name annotation, unlike the other fare fields.
                    b.Property<int>("Value")
                        .HasColumnType("INTEGER")
                        .HasColumnName("value");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_fares");

                    // Supports loading the fares of one pirep through the Fares navigation.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fares_pirep_id");

                    // Table fares, unqualified like the others.
                    b.ToTable("fares", (string)null);
                });

            // Field rows can belong to a flight plan, a pirep, both or neither. Both foreign keys
            // are nullable and nothing in the schema requires exactly one of them.
            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // An exported flag stored as INTEGER 0 or 1.
                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    // Links a field to flight_plans through the FlightPlanFields collection
                    // declared below.
                    b.Property<int?>("FlightPlanId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_id");

                    // Required, with a 50-character limit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasAnnotation("Relational:JsonPropertyName", "name");

                    // Links a field to pireps through the Fields collection; it is independent of
                    // flight_plan_id.
                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // RemoteId here is a required string of up to 50 characters with no JSON name.
                    // On Aircraft, Airline, Fare and PirepField it is an int recorded as "id", so
                    // field ids are compared as text.
                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    // Value is text capped at 50 characters, even if it holds a number.
                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("value")
                        .HasAnnotation("Relational:JsonPropertyName", "value");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_fields");

                    // The two indexes cover the two optional parents separately, so lookups by
                    // either flight plan or pirep are indexed.
                    b.HasIndex("FlightPlanId")
                        .HasDatabaseName("ix_fields_flight_plan_id");

                    // Index on pirep_id, matching the Fields navigation on Pirep.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fields_pirep_id");

                    // Table fields.
                    b.ToTable("fields", (string)null);
                });

            // Flight rows go to table flights. Their property JSON names (dpt_airport_id,
            // arr_airport_id and so on) differ from their column names, so the two naming schemes
            // have to be mapped separately.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // AltICAO is nullable while ArrivalICAO and DepartureICAO are required. A
                    // flight without an alternate stores NULL, not an empty string.
                    b.Property<string>("AltICAO")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao")
                        .HasAnnotation("Relational:JsonPropertyName", "alt_airport_id");

                    // Column arrival_icao, JSON name arr_airport_id: the column and the JSON name
                    // for the same value differ.
                    b.Property<string>("ArrivalICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_icao")
                        .HasAnnotation("Relational:JsonPropertyName", "arr_airport_id");

                    // ArrivalTime and DepartureTime are strings of up to 50 characters, not date
                    // types. The database stores whatever text is given, and comparing or sorting
                    // them follows text rules.
                    b.Property<string>("ArrivalTime")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_time")
                        .HasAnnotation("Relational:JsonPropertyName", "arr_time");

                    // Required, with a 5-character limit. This is narrower than
                    // Pirep.DepartureIcao, which allows 8 characters.
                    b.Property<string>("DepartureICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_icao")
                        .HasAnnotation("Relational:JsonPropertyName", "dpt_airport_id");

                    // Text, like ArrivalTime; nullable.
                    b.Property<string>("DepartureTime")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_time")
                        .HasAnnotation("Relational:JsonPropertyName", "dpt_time");

                    // Distance is nullable text with no length limit here. A numeric distance must
                    // be parsed from it, unlike the REAL distance on acars rows.
                    b.Property<string>("Distance")
                        .HasColumnType("TEXT")
                        .HasColumnName("distance")
                        .HasAnnotation("Relational:JsonPropertyName", "distance");

                    // Fields is one required TEXT value on the flight. The fields table links only
                    // to flight plans and pireps, so a flight's fields are not rows in that table.
                    b.Property<string>("Fields")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("fields")
                        .HasAnnotation("Relational:JsonPropertyName", "fields");

                    // FlightNumber is an int, so leading zeros in a flight number are not kept.
                    b.Property<int>("FlightNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_number")
                        .HasAnnotation("Relational:JsonPropertyName", "flight_number");

                    // FlightTime is a plain int; the schema gives it no unit.
                    b.Property<int>("FlightTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_time")
                        .HasAnnotation("Relational:JsonPropertyName", "flight_time");

                    // Capped at 5 characters here, while Pirep.FlightType allows 20.
                    b.Property<string>("FlightType")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_type")
                        .HasAnnotation("Relational:JsonPropertyName", "flight_type");

                    // Required, with a 50-character limit.
                    b.Property<string>("Ident")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("ident")
                        .HasAnnotation("Relational:JsonPropertyName", "ident");

                    // Level is a non-null int.
                    b.Property<int>("Level")
                        .HasColumnType("INTEGER")
                        .HasColumnName("level")
                        .HasAnnotation("Relational:JsonPropertyName", "level");

                    // LoadFactor and LoadFactorVariance are float properties stored in REAL
                    // columns and read back as float.
                    b.Property<float>("LoadFactor")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor")
                        .HasAnnotation("Relational:JsonPropertyName", "load_factor");

                    b.Property<float>("LoadFactorVariance")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor_variance")
                        .HasAnnotation("Relational:JsonPropertyName", "load_factor_variance");

                    // RemoteId is a required string up to 50 characters, recorded under JSON name
                    // "id".
                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // Route is nullable and capped at 250 characters, while Pirep.Route is capped
                    // at 200.
                    b.Property<string>("Route")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("route")
                        .HasAnnotation("Relational:JsonPropertyName", "route");

                    // RouteCode and RouteLeg are required here but RouteCode is nullable on Pirep,
                    // and the caps differ (25 here, 10 on Pirep).
                    b.Property<string>("RouteCode")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_code")
                        .HasAnnotation("Relational:JsonPropertyName", "route_code");

                    // Required, with a 25-character limit.
                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasAnnotation("Relational:JsonPropertyName", "route_leg");

                    // SimBriefId is a nullable string with no length cap. It is the foreign key to
                    // sim_brief.id and is indexed below; NULL means the flight has no SimBrief
                    // row.
                    b.Property<string>("SimBriefId")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_id");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_flights");

                    // The index on sim_brief_id serves the foreign key to sim_brief declared in
                    // the relationship section.
                    b.HasIndex("SimBriefId")
                        .HasDatabaseName("ix_flights_sim_brief_id");

                    // Table flights.
                    b.ToTable("flights", (string)null);
                });

            // FlightPlan is the entity this migration changes. Its AirlineICAO entry must stay in
            // line with the column Up adds, or the next model comparison would see a difference.
            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Required and capped at 3, matching AddColumn in Up (nullable false,
                    // maxLength 3, type TEXT). Rows from before the migration hold "", which
                    // satisfies IsRequired because an empty string is not NULL.
                    b.Property<string>("AirlineICAO")
                        .IsRequired()
                        .HasMaxLength(3)
                        .HasColumnType("TEXT")
                        .HasColumnName("airline_icao");

                    // Nullable and capped at 5 characters, like Flight.AltICAO.
                    b.Property<string>("AltICAO")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    // The arrival and departure ICAO codes are required and capped at 5
                    // characters.
                    b.Property<string>("ArrivalAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_airport_icao");

                    // Briefing is nullable and capped at 3000 characters.
                    b.Property<string>("Briefing")
                        .HasMaxLength(3000)
                        .HasColumnType("TEXT")
                        .HasColumnName("briefing");

                    // CargoWeight and CruiseAlt are doubles in REAL columns; the schema gives
                    // neither a unit.
                    b.Property<double>("CargoWeight")
                        .HasColumnType("REAL")
                        .HasColumnName("cargo_weight");

                    // A double here, while Pirep.FlightLevel is an int, so moving a value between
                    // them needs a conversion.
                    b.Property<double>("CruiseAlt")
                        .HasColumnType("REAL")
                        .HasColumnName("cruise_alt");

                    // A non-null int.
                    b.Property<int>("CurrentPositionIdx")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_position_idx");

                    // Required, with a 5-character limit.
                    b.Property<string>("DepartureAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_airport_icao");

                    // FlightId here is a nullable string of up to 100 characters and takes part in
                    // no relationship. It is not the int foreign key that Pirep.FlightId is, so it
                    // does not point at a flights row in the schema.
                    b.Property<string>("FlightId")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_id");

                    // Stored as INTEGER with no constraint.
                    b.Property<int>("FlightPlanType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_type");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("LoadedFromFile")
                        .HasColumnType("INTEGER")
                        .HasColumnName("loaded_from_file");

                    // A non-null int.
                    b.Property<int>("PassengersCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("passengers_count");

                    // PointCount is a separate int. Nothing in the schema keeps it equal to the
                    // number of entries in the points text, so code that changes one must update
                    // the other.
                    b.Property<int>("PointCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("point_count");

                    // Points is required TEXT with no length cap; any structure inside it is
                    // defined by the code that writes it.
                    b.Property<string>("Points")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("points");

                    // Nullable TEXT with no cap.
                    b.Property<string>("SimBriefFlightPlan")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_flight_plan");

                    // SimbriefId, with a lower-case b, is required and capped at 100 characters.
                    // It is not a foreign key, unlike Flight.SimBriefId, which references
                    // sim_brief.
                    b.Property<string>("SimbriefId")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("simbrief_id");

                    // A complex property is flattened into columns on the owning table rather than
                    // into its own table. ArrivalCoords becomes arrival_coords_latitude and
                    // arrival_coords_longitude. The Dictionary<string, object> type is the
                    // property-bag form in which the snapshot records the complex type named by
                    // the third argument.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "ArrivalCoords", "Acars.Models.Client.FlightPlan.ArrivalCoords#LatLonPoint", b1 =>
                        {
                            // IsRequired makes the complex value itself non-optional, so both
                            // coordinate columns are NOT NULL and a plan with no known arrival
                            // point still stores two numbers.
                            b1.IsRequired();

                            // Latitude and longitude are doubles; the schema sets no range on
                            // them.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_longitude");
                        });

                    // Same LatLonPoint flattening for DepartureCoords, giving
                    // departure_coords_latitude and departure_coords_longitude.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "DepartureCoords", "Acars.Models.Client.FlightPlan.DepartureCoords#LatLonPoint", b1 =>
                        {
                            // Required, as for ArrivalCoords.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_longitude");
                        });

                    // TOC uses the same LatLonPoint shape, with a toc_ column prefix derived from
                    // the property name.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "TOC", "Acars.Models.Client.FlightPlan.TOC#LatLonPoint", b1 =>
                        {
                            // Required, so the toc columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_longitude");
                        });

                    // TOD follows TOC with the tod_ prefix. All four coordinate pairs on
                    // flight_plans are NOT NULL.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "TOD", "Acars.Models.Client.FlightPlan.TOD#LatLonPoint", b1 =>
                        {
                            // Required, so the tod columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_longitude");
                        });

                    // flight_plans has only its primary key; no secondary index is declared for
                    // it.
                    b.HasKey("Id")
                        .HasName("pk_flight_plans");

                    // Table flight_plans, the table Up and Down alter.
                    b.ToTable("flight_plans", (string)null);
                });

            // LogItem rows go to table log_item and attach to a pirep through the DisplayLogs
            // collection.
            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Context and Log are required with no length cap, so both must be non-null
                    // strings, though empty strings are allowed.
                    b.Property<string>("Context")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("context");

                    // Stored as TEXT with the offset, as for the other DateTimeOffset columns.
                    b.Property<DateTimeOffset>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    // The column is named index, which is an SQL keyword. Hand-written SQL has to
                    // quote it, as with acars.order.
                    b.Property<int>("Index")
                        .HasColumnType("INTEGER")
                        .HasColumnName("index");

                    // Log is required here, while the log column on acars is nullable and limited
                    // to 255 characters.
                    b.Property<string>("Log")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    // Nullable, so a log entry can exist without a pirep.
                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // Stored as INTEGER with no constraint.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_log_item");

                    // Supports loading the DisplayLogs of one pirep.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_log_item_pirep_id");

                    // Table log_item.
                    b.ToTable("log_item", (string)null);
                });

            // Pirep is the hub of the client model. It holds nullable links to an aircraft, an
            // airline, a flight and a flight plan, and six child collections (telemetry, log
            // items, fares, fields, pirep fields and violations) point back to it through
            // pirep_id.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Above10K and Above18K map to above10k and above18k. The snake_case
                    // conversion does not split the digit-letter suffix.
                    b.Property<bool>("Above10K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above10k");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("Above18K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above18k");

                    // Nullable, so a pirep can exist with no aircraft row. Deleting an aircraft
                    // does not cascade to pireps in the database.
                    b.Property<int?>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id");

                    // Nullable link to airlines; there is no inverse collection on Airline.
                    b.Property<int?>("AirlineId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("airline_id");

                    // The ICAO columns on pireps are required and allow 8 characters. Values
                    // copied from a flight (up to 5) fit, but a flight's NULL AltICAO must become
                    // a string before saving here.
                    b.Property<string>("AltIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    // Each event here has two non-null DateTimeOffset columns, a plain one and a
                    // System one, such as approach_time and approach_time_system. Both are stored
                    // and both must be set, or they hold the type's default.
                    b.Property<DateTimeOffset>("ApproachTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("approach_time");

                    // Second column of the approach pair, non-null.
                    b.Property<DateTimeOffset>("ApproachTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("approach_time_system");

                    // Gate and runway columns are nullable TEXT with no length cap.
                    b.Property<string>("ArrivalGate")
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_gate");

                    // Required, with an 8-character limit.
                    b.Property<string>("ArrivalIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_icao");

                    // Nullable TEXT with no length cap.
                    b.Property<string>("ArrivalRunway")
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_runway");

                    // Blocks-off pair: two non-null timestamps, both stored as TEXT with the
                    // offset.
                    b.Property<DateTimeOffset>("BlocksOffTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_off_time");

                    // Second column of the blocks-off pair.
                    b.Property<DateTimeOffset>("BlocksOffTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_off_time_system");

                    // Blocks-on pair, same shape as blocks-off.
                    b.Property<DateTimeOffset>("BlocksOnTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_on_time");

                    // Second column of the blocks-on pair.
                    b.Property<DateTimeOffset>("BlocksOnTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_on_time_system");

                    // Boarding pair, same shape as the other event pairs.
                    b.Property<DateTimeOffset>("BoardingTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("boarding_time");

                    // Second column of the boarding pair.
                    b.Property<DateTimeOffset>("BoardingTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("boarding_time_system");

                    // CreatedOn and ModifiedOn are DateTime, not DateTimeOffset. Their TEXT holds
                    // no offset, so the DateTimeKind set in memory is not stored with the value.
                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    // Nullable TEXT with no length cap.
                    b.Property<string>("DepartureGate")
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_gate");

                    // Required, with an 8-character limit.
                    b.Property<string>("DepartureIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_icao");

                    // Nullable TEXT with no length cap.
                    b.Property<string>("DepartureRunway")
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_runway");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("DirectTakeoff")
                        .HasColumnType("INTEGER")
                        .HasColumnName("direct_takeoff");

                    // A primitive collection is stored as one TEXT column holding the whole list
                    // as JSON. It cannot be indexed or joined per element, and IsRequired means an
                    // empty list is stored rather than NULL.
                    b.PrimitiveCollection<string>("EngineStartStates")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("engine_start_states");

                    // Features is nullable TEXT while Flags below is required TEXT; neither has a
                    // cap.
                    b.Property<string>("Features")
                        .HasColumnType("TEXT")
                        .HasColumnName("features");

                    // Required TEXT with no cap.
                    b.Property<string>("Flags")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("flags");

                    // FlightId here is an int foreign key to flights, whereas FlightPlan.FlightId
                    // is an unlinked string.
                    b.Property<int?>("FlightId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_id");

                    // An int here, while FlightPlan.CruiseAlt is a double.
                    b.Property<int>("FlightLevel")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_level");

                    // A non-null int.
                    b.Property<int>("FlightNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_number");

                    // Nullable link to flight_plans. A plan can be shared by several pireps
                    // because the relationship has no inverse and is one-to-many.
                    b.Property<int?>("FlightPlanId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_id");

                    // Allows 20 characters, wider than the 5 on Flight.FlightType.
                    b.Property<string>("FlightType")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_type");

                    // The fuel readings are nullable doubles. NULL means no reading was stored,
                    // which is distinct from a reading of 0.
                    b.Property<double?>("FuelAtApproach")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_at_approach");

                    // Nullable REAL; NULL means no reading.
                    b.Property<double?>("FuelAtLanding")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_at_landing");

                    // Nullable REAL; NULL means no reading.
                    b.Property<double?>("FuelAtTakeOff")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_at_take_off");

                    // Nullable REAL; NULL means no reading.
                    b.Property<double?>("FuelBlocksOff")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_blocks_off");

                    // Nullable REAL; NULL means no reading.
                    b.Property<double?>("FuelBlocksOn")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_blocks_on");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("IgnoreLightsRules")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ignore_lights_rules");

                    // A non-null double.
                    b.Property<double>("InitialAltitude")
                        .HasColumnType("REAL")
                        .HasColumnName("initial_altitude");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("IsResuming")
                        .HasColumnType("INTEGER")
                        .HasColumnName("is_resuming");

                    // Landed pair, same shape as the other event pairs.
                    b.Property<DateTimeOffset>("LandedTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("landed_time");

                    // Second column of the landed pair.
                    b.Property<DateTimeOffset>("LandedTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("landed_time_system");

                    // LandingRate is a non-null double, so a pirep that has not landed still
                    // stores a number, 0 unless set.
                    b.Property<double>("LandingRate")
                        .HasColumnType("REAL")
                        .HasColumnName("landing_rate");

                    // Required TEXT with no cap; any structure inside is defined by the writing
                    // code.
                    b.Property<string>("LastUpdateTimes")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("last_update_times");

                    // LogCounter and OrderCounter are plain non-null ints with no default beyond
                    // the CLR default of 0.
                    b.Property<int>("LogCounter")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_counter");

                    // DateTime with no offset, like CreatedOn.
                    b.Property<DateTime>("ModifiedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("modified_on");

                    // Required, so an absent note is an empty string; capped at 1000, as on fares.
                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes");

                    // A plain non-null int.
                    b.Property<int>("OrderCounter")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order_counter");

                    // A non-null int.
                    b.Property<int>("PlannedFlightTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("planned_flight_time");

                    // PreviousState and State are both INTEGER. The schema does not tie them
                    // together.
                    b.Property<int>("PreviousState")
                        .HasColumnType("INTEGER")
                        .HasColumnName("previous_state");

                    // Nullable string capped at 50; unrelated in the schema to the int flight_id
                    // foreign key.
                    b.Property<string>("RemoteFlightId")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_flight_id");

                    // Required, with a 50-character limit.
                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    // Capped at 200 characters, narrower than Flight.Route at 250. A flight route
                    // longer than 200 characters does not fit the pirep column's declared limit.
                    b.Property<string>("Route")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT")
                        .HasColumnName("route");

                    // RouteCode is nullable and capped at 10 here, while it is required and capped
                    // at 25 on flights.
                    b.Property<string>("RouteCode")
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_code");

                    // HasDefaultValue("") with ValueGeneratedOnAdd means that when a new Pirep has
                    // RouteLeg null, EF leaves the column out of the INSERT and the database fills
                    // in "". A non-null value is written as given.
                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasDefaultValue("");

                    // Stored as INTEGER with no constraint.
                    b.Property<int>("SimType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("sim_type");

                    // Required, with a 255-character limit.
                    b.Property<string>("SourceName")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("source_name");

                    // Start pair, same shape as the other event pairs.
                    b.Property<DateTimeOffset>("StartTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("start_time");

                    // Second column of the start pair.
                    b.Property<DateTimeOffset>("StartTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("start_time_system");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("StartedWithBrakes")
                        .HasColumnType("INTEGER")
                        .HasColumnName("started_with_brakes");

                    // A non-null int with no constraint.
                    b.Property<int>("State")
                        .HasColumnType("INTEGER")
                        .HasColumnName("state");

                    // Takeoff pair, same shape as the other event pairs.
                    b.Property<DateTimeOffset>("TakeoffTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("takeoff_time");

                    // Second column of the takeoff pair.
                    b.Property<DateTimeOffset>("TakeoffTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("takeoff_time_system");

                    // Taxi-out pair, same shape as the other event pairs.
                    b.Property<DateTimeOffset>("TaxiOutTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("taxi_out_time");

                    // Second column of the taxi-out pair.
                    b.Property<DateTimeOffset>("TaxiOutTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("taxi_out_time_system");

                    // A non-null double.
                    b.Property<double>("ThresholdDistance")
                        .HasColumnType("REAL")
                        .HasColumnName("threshold_distance");

                    // The three tod_pause columns are independent. TodPauseDistance is an int
                    // while most other distances in this model are doubles.
                    b.Property<bool>("TodPauseCompleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_completed");

                    // A non-null int.
                    b.Property<int>("TodPauseDistance")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_distance");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("TodPauseOn")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_on");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("UseRealTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("use_real_time");

                    // PauseLocation is flattened into pause_location_latitude and
                    // pause_location_longitude.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "PauseLocation", "Acars.Models.Client.Pirep.PauseLocation#LatLonPoint", b1 =>
                        {
                            // Required, so both pause columns are NOT NULL and a pirep that never
                            // paused still stores two numbers.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_longitude");
                        });

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_pireps");

                    // One index per foreign key column, so loading pireps by aircraft, airline,
                    // flight or flight plan uses an index.
                    b.HasIndex("AircraftId")
                        .HasDatabaseName("ix_pireps_aircraft_id");

                    // Index on airline_id.
                    b.HasIndex("AirlineId")
                        .HasDatabaseName("ix_pireps_airline_id");

                    // Index on flight_id.
                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_pireps_flight_id");

                    // Index on flight_plan_id.
                    b.HasIndex("FlightPlanId")
                        .HasDatabaseName("ix_pireps_flight_plan_id");

                    // Table pireps.
                    b.ToTable("pireps", (string)null);
                });

            // PirepField rows go to table pirep_fields. They are a separate set from the fields
            // table, with their own slug, required flag and from_flight flag.
            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("FromFlight")
                        .HasColumnType("INTEGER")
                        .HasColumnName("from_flight");

                    // Required, with a 50-character limit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasAnnotation("Relational:JsonPropertyName", "name");

                    // Nullable, so a pirep field can exist without a pirep.
                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // An int RemoteId recorded as "id", unlike the string RemoteId on the fields
                    // table.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // Required is a bool column named required; it constrains nothing in the
                    // schema itself.
                    b.Property<bool>("Required")
                        .HasColumnType("INTEGER")
                        .HasColumnName("required")
                        .HasAnnotation("Relational:JsonPropertyName", "required");

                    // Slug is required and capped at 50 characters, but not unique or indexed.
                    b.Property<string>("Slug")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("slug")
                        .HasAnnotation("Relational:JsonPropertyName", "slug");

                    // Value has no JSON name here, while Field.Value is recorded as "value".
                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("value");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_pirep_fields");

                    // Supports loading the PirepFields collection of one pirep.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_pirep_fields_pirep_id");

                    // Table pirep_fields.
                    b.ToTable("pirep_fields", (string)null);
                });

            // SimBrief is keyed by a string id with no ValueGeneratedOnAdd. Code must supply the
            // id before inserting, and a duplicate id violates the primary key.
            modelBuilder.Entity("Acars.Models.Client.SimBrief", b =>
                {
                    // The key is capped at 250 characters while flights.sim_brief_id has no cap,
                    // so a referencing value longer than 250 characters cannot match any key.
                    b.Property<string>("Id")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // AircraftId here is a plain int and takes part in no relationship, so it is
                    // not checked against aircraft rows.
                    b.Property<int>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id")
                        .HasAnnotation("Relational:JsonPropertyName", "aircraft_id");

                    // Required, with a 250-character limit.
                    b.Property<string>("Url")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("url")
                        .HasAnnotation("Relational:JsonPropertyName", "url");

                    // Primary key on the string id.
                    b.HasKey("Id")
                        .HasName("pk_sim_brief");

                    // Table sim_brief.
                    b.ToTable("sim_brief", (string)null);

                    // This annotation sits on the entity itself rather than on a property,
                    // recording a JSON name for the whole SimBrief object.
                    b.HasAnnotation("Relational:JsonPropertyName", "simbrief");
                });

            // Violation rows go to table violation and attach to a pirep through RuleViolations.
            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Count and Points are independent ints; the schema does not derive one from
                    // the other.
                    b.Property<int>("Count")
                        .HasColumnType("INTEGER")
                        .HasColumnName("count");

                    // Required, with a 255-character limit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    // Nullable, so a violation can exist without a pirep.
                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // A non-null int.
                    b.Property<int>("Points")
                        .HasColumnType("INTEGER")
                        .HasColumnName("points");

                    // RemoteId is nullable here and capped at 36, unlike the required RemoteId on
                    // pireps.
                    b.Property<string>("RemoteId")
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    // Nullable, with a 255-character limit.
                    b.Property<string>("ViolationDetails")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("violation_details");

                    // DateTime without offset, like Pirep.CreatedOn.
                    b.Property<DateTime>("ViolationTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("violation_time");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_violation");

                    // Supports loading the RuleViolations of one pirep.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_violation_pirep_id");

                    // Table violation.
                    b.ToTable("violation", (string)null);
                });

            // DbVersion rows live in table version, apart from the client and sim object entities.
            modelBuilder.Entity("Acars.Models.Database.DbVersion", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // DateTime without offset.
                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    // A non-null int.
                    b.Property<int>("CurrentVersion")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_version");

                    // Key is required and capped at 15, but has no unique index. The schema allows
                    // two rows with the same key, and code reading a version by key has to decide
                    // which row counts.
                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_version");

                    // Table version.
                    b.ToTable("version", (string)null);
                });

            // Airport is keyed by a string Id of up to 6 characters, supplied by the caller.
            // Gates, runways and helipads reference this Id through their foreign keys below.
            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    // No ValueGeneratedOnAdd, so the id must be set before inserting.
                    b.Property<string>("Id")
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    // A non-null double.
                    b.Property<double>("Altitude")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude");

                    // Bounds is a geometry column with spatial reference id 4326, the standard
                    // latitude/longitude system. Geometries written to it should carry that SRID.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // IsUnicode(true) marks City, Country, Name, State and the scenery columns as
                    // Unicode text. SQLite TEXT already stores Unicode, so the flag matters to the
                    // model rather than the column type.
                    b.Property<string>("City")
                        .HasMaxLength(200)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("city");

                    // Nullable Unicode text, capped at 100.
                    b.Property<string>("Country")
                        .HasMaxLength(100)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("country");

                    // Nullable, with an 8-character limit.
                    b.Property<string>("FaaCode")
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("faa_code");

                    // IATA, ICAO and SimIcao are required and capped at 8, but Id, not icao, is
                    // the key that other tables reference.
                    b.Property<string>("IATA")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("iata");

                    // Required and capped at 8, but not the primary key.
                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("IsAddonAirport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("is_addon_airport");

                    // A non-null double.
                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    // Required Unicode text, capped at 255.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    // Point is a POINT column with SRID 4326. It is stored next to the plain
                    // Location latitude/longitude columns, and the schema does not keep the two in
                    // step.
                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // Nullable Unicode text, capped at 500.
                    b.Property<string>("SceneryFilePath")
                        .HasMaxLength(500)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("scenery_file_path");

                    // Nullable Unicode text, capped at 255.
                    b.Property<string>("SceneryName")
                        .HasMaxLength(255)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("scenery_name");

                    // Required, with an 8-character limit.
                    b.Property<string>("SimIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_icao");

                    // Nullable Unicode text, capped at 50.
                    b.Property<string>("State")
                        .HasMaxLength(50)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("state");

                    // TransitionAltitude and TransitionLevel are non-null doubles.
                    b.Property<double>("TransitionAltitude")
                        .HasColumnType("REAL")
                        .HasColumnName("transition_altitude");

                    // A non-null double.
                    b.Property<double>("TransitionLevel")
                        .HasColumnType("REAL")
                        .HasColumnName("transition_level");

                    // Location is flattened into location_latitude and location_longitude, the
                    // same column names used on gate, helipad and runways.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
                        {
                            // Required, so both location columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    // Primary key on the string Id.
                    b.HasKey("Id")
                        .HasName("pk_airport");

                    // Ordinary indexes on the bounds and point columns, declared with HasIndex
                    // like the indexes on scalar columns.
                    b.HasIndex("Bounds")
                        .HasDatabaseName("ix_airport_bounds");

                    // Index on point.
                    b.HasIndex("Point")
                        .HasDatabaseName("ix_airport_point");

                    // Table airport.
                    b.ToTable("airport", (string)null);
                });

            // Gate rows belong to one airport and are removed with it by cascade. The link uses
            // the gate's icao column.
            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Geometry with SRID 4326, as on airport.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // A non-null double.
                    b.Property<double>("HeadingTrue")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_true");

                    // Despite its name, ICAO here is the foreign key to airport. With no principal
                    // key given, it must hold the airport's Id value, not airport.icao.
                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    // A non-null double.
                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    // Required, with a 50-character limit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    // POINT with SRID 4326, as on airport.
                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // A non-null double.
                    b.Property<double>("Radius")
                        .HasColumnType("REAL")
                        .HasColumnName("radius");

                    // Stored as INTEGER with no constraint.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    // Same flattened Location pair as airport.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Gate.Location#LatLonPoint", b1 =>
                        {
                            // Required, so both location columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_gate");

                    // The index on icao serves the foreign key and the cascade delete from
                    // airport.
                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_gate_icao");

                    // Index on point.
                    b.HasIndex("Point")
                        .HasDatabaseName("ix_gate_point");

                    // Table gate.
                    b.ToTable("gate", (string)null);
                });

            // Helipad links to airport through AirportId rather than ICAO, and it also keeps its
            // own ICAO column. That column is indexed but is not a foreign key.
            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // AirportId is required with no length cap and must hold an existing airport
                    // Id.
                    b.Property<string>("AirportId")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("airport_id");

                    // A non-null double.
                    b.Property<double>("AltitudeFeet")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude_feet");

                    // Geometry with SRID 4326.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("Closed")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed");

                    // A non-null double.
                    b.Property<double>("HeadingTrue")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_true");

                    // Capped at 5, narrower than the 8 used for icao on gate and runways.
                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    // Length and Width are non-null doubles; the schema gives no unit.
                    b.Property<double>("Length")
                        .HasColumnType("REAL")
                        .HasColumnName("length");

                    // A non-null double.
                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    // Required, with a 255-character limit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    // POINT with SRID 4326.
                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // Surface and Type are INTEGER with no constraint.
                    b.Property<int>("Surface")
                        .HasColumnType("INTEGER")
                        .HasColumnName("surface");

                    // Stored as INTEGER with no constraint.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    // A non-null double.
                    b.Property<double>("Width")
                        .HasColumnType("REAL")
                        .HasColumnName("width");

                    // Same flattened Location pair as airport.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Helipad.Location#LatLonPoint", b1 =>
                        {
                            // Required, so both location columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_helipad");

                    // The index on airport_id serves the foreign key. The icao and point indexes
                    // serve other lookups.
                    b.HasIndex("AirportId")
                        .HasDatabaseName("ix_helipad_airport_id");

                    // Index on icao.
                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_helipad_icao");

                    // Index on point.
                    b.HasIndex("Point")
                        .HasDatabaseName("ix_helipad_point");

                    // Table helipad.
                    b.ToTable("helipad", (string)null);
                });

            // Runway rows belong to one airport through the ICAO foreign key, as gates do, and are
            // removed with it by cascade.
            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    // Local integer key, assigned on insert like the other int keys.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Geometry with SRID 4326.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // Landing and takeoff closure are separate flags, so a runway can be closed
                    // for one and open for the other.
                    b.Property<bool>("ClosedForLanding")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed_for_landing");

                    // A flag stored as INTEGER 0 or 1.
                    b.Property<bool>("ClosedForTakeoff")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed_for_takeoff");

                    // Runways store a magnetic heading, while gate and helipad store a true
                    // heading; mag_var is kept alongside on each.
                    b.Property<double>("HeadingMagnetic")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_magnetic");

                    // Foreign key to airport.id, as on gate, despite the name.
                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    // A non-null double.
                    b.Property<double>("Length")
                        .HasColumnType("REAL")
                        .HasColumnName("length");

                    // A non-null double.
                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    // POINT with SRID 4326.
                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // Stored as INTEGER with no constraint.
                    b.Property<int>("Surface")
                        .HasColumnType("INTEGER")
                        .HasColumnName("surface");

                    // A non-null double.
                    b.Property<double>("ThresholdOffset")
                        .HasColumnType("REAL")
                        .HasColumnName("threshold_offset");

                    // A non-null double.
                    b.Property<double>("Width")
                        .HasColumnType("REAL")
                        .HasColumnName("width");

                    // Runway carries three flattened positions: location, start_location and
                    // threshold_location, each a required latitude/longitude pair.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Runway.Location#LatLonPoint", b1 =>
                        {
                            // Required, so both location columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    // RunwayID is a required complex value of two INTEGER columns,
                    // runway_id_designator and runway_id_number.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            // Required, so both runway_id columns are NOT NULL.
                            b1.IsRequired();

                            // An int stored as INTEGER.
                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            // Number is a byte in code, limited to 0 through 255, though the
                            // INTEGER column itself has no such range.
                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

                    // StartLocation flattened into start_location_latitude and
                    // start_location_longitude.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "StartLocation", "Acars.Models.SimObjects.Runway.StartLocation#LatLonPoint", b1 =>
                        {
                            // Required, so both start_location columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_longitude");
                        });

                    // ThresholdLocation flattened into threshold_location_latitude and
                    // threshold_location_longitude.
                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "ThresholdLocation", "Acars.Models.SimObjects.Runway.ThresholdLocation#LatLonPoint", b1 =>
                        {
                            // Required, so both threshold_location columns are NOT NULL.
                            b1.IsRequired();

                            // Latitude, stored as REAL.
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("threshold_location_latitude");

                            // Longitude, stored as REAL.
                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("threshold_location_longitude");
                        });

                    // Primary key on the local Id.
                    b.HasKey("Id")
                        .HasName("pk_runways");

                    // The index on icao serves the foreign key to airport.
                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_runways_icao");

                    // Index on point.
                    b.HasIndex("Point")
                        .HasDatabaseName("ix_runways_point");

                    // Table runways.
                    b.ToTable("runways", (string)null);
                });

            // Relationships are declared after all entities have their properties, so every entity
            // named by string here has already been described above.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    // The only cascade among the pirep children: deleting a pirep deletes its
                    // acars rows. IsRequired matches the non-null pirep_id.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Acars")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_acars_pireps_pirep_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    // An optional link with no OnDelete, so the database does not cascade. With EF
                    // Core's default for optional relationships, tracked aircraft of a deleted
                    // flight get flight_id set to null.
                    b.HasOne("Acars.Models.Client.Flight", null)
                        .WithMany("AircraftList")
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_aircraft_flights_flight_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    // Optional, with no cascade. Fares of a deleted pirep are not removed by the
                    // database.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fares")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fares_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    // A field can hang off a flight plan through FlightPlanFields, optional and
                    // without cascade.
                    b.HasOne("Acars.Models.Client.FlightPlan", null)
                        .WithMany("FlightPlanFields")
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_fields_flight_plans_flight_plan_id");

                    // The second optional parent of a field, through the Pirep.Fields collection.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fields_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    // Links flights.sim_brief_id to the string key of sim_brief, with no inverse
                    // collection on SimBrief.
                    b.HasOne("Acars.Models.Client.SimBrief", "SimBrief")
                        .WithMany()
                        .HasForeignKey("SimBriefId")
                        .HasConstraintName("fk_flights_sim_brief_sim_brief_id");

                    // Declares the SimBrief navigation on Flight.
                    b.Navigation("SimBrief");
                });

            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    // Optional link through the DisplayLogs collection, without cascade.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("DisplayLogs")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_log_item_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    // The four links from Pirep use WithMany() with no inverse collection. The
                    // principals (aircraft, airline, flight, flight plan) cannot list their pireps
                    // through a navigation.
                    b.HasOne("Acars.Models.Client.Aircraft", "Aircraft")
                        .WithMany()
                        .HasForeignKey("AircraftId")
                        .HasConstraintName("fk_pireps_aircraft_aircraft_id");

                    // Optional link to airlines.
                    b.HasOne("Acars.Models.Client.Airline", "Airline")
                        .WithMany()
                        .HasForeignKey("AirlineId")
                        .HasConstraintName("fk_pireps_airlines_airline_id");

                    // Optional link to flights.
                    b.HasOne("Acars.Models.Client.Flight", "Flight")
                        .WithMany()
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_pireps_flights_flight_id");

                    // Optional link to flight_plans.
                    b.HasOne("Acars.Models.Client.FlightPlan", "FlightPlan")
                        .WithMany()
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_pireps_flight_plans_flight_plan_id");

                    // These Navigation calls name the reference properties Aircraft, Airline,
                    // Flight and FlightPlan on Pirep.
                    b.Navigation("Aircraft");

                    // Declares the Airline navigation.
                    b.Navigation("Airline");

                    // Declares the Flight navigation.
                    b.Navigation("Flight");

                    // Declares the FlightPlan navigation.
                    b.Navigation("FlightPlan");
                });

            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    // Optional link through PirepFields, without cascade.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("PirepFields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_pirep_fields_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    // Optional link through RuleViolations, without cascade.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("RuleViolations")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_violation_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    // Required and cascading. Deleting an airport row deletes every gate whose
                    // icao equals that airport's Id.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Gates")
                        .HasForeignKey("ICAO")
                        .HasConstraintName("fk_gate_airport_icao")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Declares the Airport navigation on Gate.
                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    // Same cascade as gates, but through the airport_id column.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Helipads")
                        .HasForeignKey("AirportId")
                        .HasConstraintName("fk_helipad_airport_airport_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Declares the Airport navigation on Helipad.
                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    // Same cascade through icao as for gates. Changing an airport's Id would
                    // orphan its runways unless the references are updated too.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Runways")
                        .HasForeignKey("ICAO")
                        .HasConstraintName("fk_runways_airport_icao")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Declares the Airport navigation on Runway.
                    b.Navigation("Airport");
                });

            // The remaining blocks name the collection side of relationships already declared
            // above; they add no columns or constraints.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    // The collection side of the aircraft-to-flight link.
                    b.Navigation("AircraftList");
                });

            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    // The collection side of the field-to-flight-plan link.
                    b.Navigation("FlightPlanFields");
                });

            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    // The six child collections of a pirep, one per foreign key on pirep_id
                    // declared above.
                    b.Navigation("Acars");

                    // Collection of log_item rows.
                    b.Navigation("DisplayLogs");

                    // Collection of fares rows.
                    b.Navigation("Fares");

                    // Collection of fields rows.
                    b.Navigation("Fields");

                    // Collection of pirep_fields rows.
                    b.Navigation("PirepFields");

                    // Collection of violation rows.
                    b.Navigation("RuleViolations");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    // The three airport collections, matching the cascading relationships from
                    // gate, helipad and runways.
                    b.Navigation("Gates");

                    // Collection of helipad rows.
                    b.Navigation("Helipads");

                    // Collection of runways rows.
                    b.Navigation("Runways");
                });
#pragma warning restore 612, 618
        }
    }
}
