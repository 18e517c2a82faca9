/*
 * Describes the SQLite schema of MainDbContext as the migrations tooling last recorded it. That
 * schema holds flight reports (pireps) with their telemetry, log, fare, field and violation rows,
 * and the aircraft, airline, flight, flight plan and SimBrief rows they point at. It also holds an
 * export queue, a version table, and airport scenery data (gates, helipads, runways) with spatial
 * columns. BuildModel works in three passes over entity types named by string: columns, keys,
 * indexes and tables first, then foreign keys with their reference navigations, then the
 * collection navigations on the principal side. When a new migration is added, EF Core compares
 * the current model against this one, so this model must keep matching the schema the latest
 * migration produces. Latitude/longitude pairs are complex properties stored as two REAL columns
 * in the owning row, not as separate tables.
 */
#nullable disable

using System;
using System.Collections.Generic;
using Acars.Database.Context;
using Acars.Models.Client;
using Acars.Models.Database;
using Acars.Models.SimObjects;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using NetTopologySuite.Geometries;

#pragma warning disable 219, 612, 618

namespace Acars.Database.Migrations.Main
{
    /// <summary>
    /// Binds this snapshot to MainDbContext, so the migrations tooling uses it only when adding or
    /// removing migrations for that context; editing it by hand changes what the next generated
    /// migration believes the database already contains.
    /// </summary>
    [DbContext(typeof(MainDbContext))]
    internal class MainDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entity types are named by their full type name as strings rather than by typeof, so the
        /// snapshot keeps describing the recorded schema even if a model class is later renamed or
        /// removed; a rename without a new migration leaves this model pointing at the old name.
        /// The first pass must register every entity before the relationship pass refers to them by
        /// those same strings.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records the EF Core version that last wrote this snapshot; it is metadata for the
            // tooling and creates no column or table.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.5");

            // Telemetry rows go to the "acars" table; the relationship pass makes PirepId a
            // required key into pireps with cascade delete, so each row exists only as part of one
            // pirep and disappears with it.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    // ValueGeneratedOnAdd lets SQLite assign the integer key on insert; new
                    // objects keep Id at 0 until SaveChanges, after which EF Core reads the
                    // assigned value back into the entity.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Required and without a length limit, so the whole payload lives in one TEXT
                    // value; an insert with a null AcarsData breaks the NOT NULL constraint.
                    b.Property<string>("AcarsData")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("acars_data");

                    // SQLite has no native date type, so the DateTimeOffset is kept as text;
                    // anything comparing or sorting this column in raw SQL works on that text
                    // form, not on instants.
                    b.Property<DateTimeOffset>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<double>("Distance")
                        .HasColumnType("REAL")
                        .HasColumnName("distance");

                    // A length of 36 fits a hyphenated GUID string (32 hex digits plus 4 hyphens).
                    // SQLite doesn't enforce declared lengths and the column type is plain TEXT,
                    // so this limit is model metadata and longer strings are still stored.
                    b.Property<string>("ExportId")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("export_id");

                    // Bools are stored as INTEGER 0 or 1; raw SQL filters on this column compare
                    // against those numbers.
                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    // Not nullable, so a row that hasn't been exported yet still needs a value
                    // here; only the Exported flag alongside it marks whether the export happened.
                    b.Property<DateTimeOffset>("ExportedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("exported_at");

                    // No IsRequired, so this column accepts NULL, unlike AcarsData and Phase in
                    // the same row.
                    b.Property<string>("Log")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    // Plain integers with no check constraint; whatever the numbers mean is
                    // decided by the model code, so changing that mapping reinterprets rows
                    // already stored.
                    b.Property<int>("LogSubtype")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_subtype");

                    b.Property<int>("LogType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_type");

                    // "order" is an SQL keyword; EF Core quotes identifiers in the SQL it writes,
                    // but hand-written SQL against this table must quote the column name too.
                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order");

                    // Required with the same 36-character metadata limit as ExportId, which SQLite
                    // doesn't enforce either.
                    b.Property<string>("Phase")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("phase");

                    // Non-nullable int, which is what makes this pirep relationship required; most
                    // other pirep children below use int? and may exist without a pirep.
                    b.Property<int>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // Kept next to Exported so a row can be marked for export and, separately, as
                    // already exported.
                    b.Property<bool>("ShouldExport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("should_export");

                    b.Property<int>("State")
                        .HasColumnType("INTEGER")
                        .HasColumnName("state");

                    // Key names follow the pattern pk_ plus the table name; a later migration that
                    // renames a table must keep this name consistent or the next diff will rename
                    // the constraint too.
                    b.HasKey("Id")
                        .HasName("pk_acars");

                    // Non-unique index on the foreign key, so one pirep can own many telemetry
                    // rows and loading them by pirep doesn't scan the whole table.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_acars_pirep_id");

                    // The null second argument is the schema; SQLite has no schemas, so the table
                    // is just "acars".
                    b.ToTable("acars", (string)null);
                });

            // Aircraft rows can hang off a flight through the nullable FlightId (the flight's
            // AircraftList) and are also what pireps reference through AircraftId.
            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    // The local key is separate from RemoteId; the database numbers rows itself
                    // while RemoteId holds the identifier that arrives with the data.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Required and without a JSON name, unlike the columns after it, so it comes
                    // from the client side rather than from the incoming JSON field list.
                    b.Property<string>("DropdownAircraftName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("dropdown_aircraft_name");

                    // Nullable, so an aircraft row can exist with no owning flight; the
                    // relationship pass gives it no OnDelete, so EF Core's default for optional
                    // relationships applies.
                    b.Property<int?>("FlightId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_id");

                    // The JSON property name records how this field is named in JSON; "icao"
                    // matches the column, while RemoteId further down maps to "id".
                    b.Property<string>("Icao")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao")
                        .HasJsonPropertyName("icao");

                    b.Property<string>("Ident")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("ident")
                        .HasJsonPropertyName("ident");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<string>("Registration")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("registration")
                        .HasJsonPropertyName("registration");

                    // RemoteId takes the JSON name "id" while the column stays remote_id, so the
                    // incoming "id" value never lands in the local primary key. No index exists on
                    // this column, so lookups by remote id scan the table.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("status")
                        .HasJsonPropertyName("status");

                    // Like DropdownAircraftName this has no JSON name, so it is filled locally
                    // rather than read straight from the JSON fields.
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
                        .HasJsonPropertyName("type");

                    // Single-column primary key on the generated Id; duplicates of the same remote
                    // aircraft are not prevented by any unique index.
                    b.HasKey("Id")
                        .HasName("pk_aircraft");

                    // Index backing the optional flight relationship, used when a flight's
                    // AircraftList is loaded.
                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_aircraft_flight_id");

                    b.ToTable("aircraft", (string)null);
                });

            // Airlines have no foreign keys of their own; pireps point at them through AirlineId,
            // and nothing here makes IATA, ICAO or RemoteId unique.
            modelBuilder.Entity("Acars.Models.Client.Airline", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // A 5-character metadata limit that SQLite doesn't enforce; the value is
                    // required, so an empty string satisfies NOT NULL where null does not.
                    b.Property<string>("IATA")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("iata")
                        .HasJsonPropertyName("iata");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao")
                        .HasJsonPropertyName("icao");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    // RemoteId again carries the JSON name "id", leaving the generated Id for
                    // local use only.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    // Key name uses the table name "airlines", following the same pk_ pattern as
                    // the other tables.
                    b.HasKey("Id")
                        .HasName("pk_airlines");

                    b.ToTable("airlines", (string)null);
                });

            // Fares attach to a pirep through a nullable PirepId, so the same table can hold fares
            // not yet tied to a report.
            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Capacity and Count are separate integers read from JSON; the schema places
                    // no check linking one to the other.
                    b.Property<int>("Capacity")
                        .HasColumnType("INTEGER")
                        .HasColumnName("capacity")
                        .HasJsonPropertyName("capacity");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("code")
                        .HasJsonPropertyName("code");

                    b.Property<int>("Count")
                        .HasColumnType("INTEGER")
                        .HasColumnName("count")
                        .HasJsonPropertyName("count");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    // Required with a 1000-character metadata limit; a missing note must be stored
                    // as an empty string, not null.
                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes")
                        .HasJsonPropertyName("notes");

                    // Nullable; with no OnDelete in the relationship pass, deleting a pirep
                    // doesn't cascade to its fares in the database.
                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type")
                        .HasJsonPropertyName("type");

                    // Value has no JSON name, unlike Count and Capacity, so it is set by the
                    // client rather than read from the JSON.
                    b.Property<int>("Value")
                        .HasColumnType("INTEGER")
                        .HasColumnName("value");

                    // Primary key on the local Id; nothing here makes RemoteId unique per pirep.
                    b.HasKey("Id")
                        .HasName("pk_fares");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fares_pirep_id");

                    b.ToTable("fares", (string)null);
                });

            // A Field row can belong to a flight plan, to a pirep, or to neither, since both
            // foreign keys are nullable and no check requires exactly one.
            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    // Nullable key into flight_plans; the flight plan's FlightPlanFields
                    // collection is built from it.
                    b.Property<int?>("FlightPlanId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_id");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // Here RemoteId is a required string of up to 50 characters, whereas Aircraft,
                    // Airline and Fare store RemoteId as an int.
                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    // Required, so a field without a value must hold an empty string; the
                    // 50-character limit is not enforced by SQLite.
                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("value")
                        .HasJsonPropertyName("value");

                    b.HasKey("Id")
                        .HasName("pk_fields");

                    // Two separate indexes, one per optional parent, so loading fields by flight
                    // plan or by pirep each avoid a full scan.
                    b.HasIndex("FlightPlanId")
                        .HasDatabaseName("ix_fields_flight_plan_id");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fields_pirep_id");

                    b.ToTable("fields", (string)null);
                });

            // Flights map JSON keys such as dpt_airport_id and arr_airport_id onto columns named
            // departure_icao and arrival_icao, so the JSON name and the column name differ for
            // several properties.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Optional alternate airport, while departure and arrival airports are
                    // required.
                    b.Property<string>("AltICAO")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao")
                        .HasJsonPropertyName("alt_airport_id");

                    b.Property<string>("ArrivalICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_icao")
                        .HasJsonPropertyName("arr_airport_id");

                    b.Property<string>("ArrivalTime")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_time")
                        .HasJsonPropertyName("arr_time");

                    b.Property<string>("DepartureICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_icao")
                        .HasJsonPropertyName("dpt_airport_id");

                    b.Property<string>("DepartureTime")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_time")
                        .HasJsonPropertyName("dpt_time");

                    // Distance is kept as TEXT here, while AcarsTelemetryPoint stores its Distance
                    // as REAL; numeric comparisons in SQL on this column compare strings.
                    b.Property<string>("Distance")
                        .HasColumnType("TEXT")
                        .HasColumnName("distance")
                        .HasJsonPropertyName("distance");

                    // One TEXT column holding the flight's fields as a single string, separate
                    // from the fields table and its foreign keys.
                    b.Property<string>("Fields")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("fields")
                        .HasJsonPropertyName("fields");

                    // Non-nullable ints; a value missing from the incoming data is stored as the
                    // CLR default 0.
                    b.Property<int>("FlightNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_number")
                        .HasJsonPropertyName("flight_number");

                    b.Property<int>("FlightTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_time")
                        .HasJsonPropertyName("flight_time");

                    b.Property<string>("FlightType")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_type")
                        .HasJsonPropertyName("flight_type");

                    b.Property<string>("Ident")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("ident")
                        .HasJsonPropertyName("ident");

                    b.Property<int>("Level")
                        .HasColumnType("INTEGER")
                        .HasColumnName("level")
                        .HasJsonPropertyName("level");

                    // Float properties go to REAL columns, which hold doubles; the float is
                    // widened on write and narrowed back on read.
                    b.Property<float>("LoadFactor")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor")
                        .HasJsonPropertyName("load_factor");

                    b.Property<float>("LoadFactorVariance")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor_variance")
                        .HasJsonPropertyName("load_factor_variance");

                    // RemoteId is a string here and maps to JSON "id"; pireps keep their own copy
                    // in remote_flight_id rather than a key into this table.
                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<string>("Route")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("route")
                        .HasJsonPropertyName("route");

                    b.Property<string>("RouteCode")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_code")
                        .HasJsonPropertyName("route_code");

                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasJsonPropertyName("route_leg");

                    // Nullable text key into sim_brief.id; the relationship pass gives no
                    // OnDelete, so deleting a SimBrief row doesn't cascade to flights in the
                    // database.
                    b.Property<string>("SimBriefId")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_id");

                    b.HasKey("Id")
                        .HasName("pk_flights");

                    // Index backing the SimBrief foreign key; it is not unique, so several flights
                    // may point at the same SimBrief row.
                    b.HasIndex("SimBriefId")
                        .HasDatabaseName("ix_flights_sim_brief_id");

                    b.ToTable("flights", (string)null);
                });

            // Flight plans keep airports, cargo, passenger count and the serialized point list in
            // one row, plus four required coordinate pairs stored as flattened columns.
            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Three-character limit here against five for AirlineICAO-like columns
                    // elsewhere; it is metadata only under SQLite.
                    b.Property<string>("AirlineICAO")
                        .IsRequired()
                        .HasMaxLength(3)
                        .HasColumnType("TEXT")
                        .HasColumnName("airline_icao");

                    b.Property<string>("AltICAO")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    b.Property<string>("ArrivalAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_airport_icao");

                    // Up to 3000 characters of optional text, again not enforced by the database.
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

                    // Stored beside PointCount and the serialized Points; no constraint keeps the
                    // index within 0 to PointCount − 1, so any such check lives in the model code.
                    b.Property<int>("CurrentPositionIdx")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_position_idx");

                    b.Property<string>("DepartureAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_airport_icao");

                    // A string of up to 100 characters, not an int foreign key, so it isn't linked
                    // to the flights table even though Pirep.FlightId is.
                    b.Property<string>("FlightId")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_id");

                    // Integer-coded plan type; the meaning of each number lives in the model code.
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

                    // Required TEXT holding all points as one string; PointCount is a separate
                    // column, so the two stay in step only as far as the writing code keeps them.
                    b.Property<string>("Points")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("points");

                    b.Property<string>("SimBriefFlightPlan")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_flight_plan");

                    // Required, spelled "SimbriefId", and not a foreign key; Flight.SimBriefId is
                    // the column that links to sim_brief.
                    b.Property<string>("SimbriefId")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("simbrief_id");

                    // A complex property has no key or table of its own; its members become
                    // columns of flight_plans. For example, arrival coordinates of 51.5 and -0.4
                    // are written to arrival_coords_latitude = 51.5 and arrival_coords_longitude =
                    // -0.4 in the same row. The Dictionary type is the shape the snapshot uses,
                    // and the third argument names the LatLonPoint complex type.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "ArrivalCoords", "Acars.Models.Client.FlightPlan.ArrivalCoords#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_longitude");
                        });

                    // IsRequired means the complex value itself may not be null; because the
                    // columns are non-nullable doubles, an unset point is stored as 0 and 0.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "DepartureCoords", "Acars.Models.Client.FlightPlan.DepartureCoords#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_longitude");
                        });

                    // Same flattening for the TOC point, prefixed toc_ so its columns don't
                    // collide with the other three coordinate pairs.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "TOC", "Acars.Models.Client.FlightPlan.TOC#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_longitude");
                        });

                    // The fourth required pair; all four coordinate groups are read and written
                    // with the flight plan row, with no join.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "TOD", "Acars.Models.Client.FlightPlan.TOD#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_longitude");
                        });

                    // Flight plans have no foreign key of their own; pireps and fields point at
                    // them.
                    b.HasKey("Id")
                        .HasName("pk_flight_plans");

                    b.ToTable("flight_plans", (string)null);
                });

            // Log items belong to a pirep through the nullable PirepId and form its DisplayLogs
            // collection.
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

                    // "index" is an SQL keyword, so hand-written SQL must quote this column;
                    // nothing here makes (pirep_id, index) unique.
                    b.Property<int>("Index")
                        .HasColumnType("INTEGER")
                        .HasColumnName("index");

                    // Unlike AcarsTelemetryPoint.Log, this Log is required and has no length
                    // limit.
                    b.Property<string>("Log")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    // Nullable, so log items can be stored before or without a pirep; the index
                    // below supports loading a pirep's logs.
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

            // The central report row: it refers to aircraft, airline, flight and flight plan
            // through nullable keys and owns six collections of child rows. Each milestone time is
            // stored twice, as a plain column and as a _system column.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Boolean flags stored as INTEGER 0/1, like every bool in this model.
                    b.Property<bool>("Above10K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above10k");

                    b.Property<bool>("Above18K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above18k");

                    // Nullable key into aircraft; the relationship pass adds no OnDelete, so the
                    // database doesn't cascade or null it when an aircraft row is removed.
                    b.Property<int?>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id");

                    b.Property<int?>("AirlineId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("airline_id");

                    // ICAO columns here allow 8 characters, while the same codes in flights allow
                    // 5; only the model layer enforces either limit.
                    b.Property<string>("AltIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    // Non-nullable DateTimeOffset, so a phase not yet reached still holds a value,
                    // stored as text like every DateTimeOffset in this file.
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

                    // CreatedOn and ModifiedOn are DateTime, not DateTimeOffset, so no offset is
                    // stored with them, unlike the milestone times.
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

                    // A primitive collection is stored as a JSON array in one TEXT column rather
                    // than in a child table; it is required, so an empty collection is written as
                    // an empty array, not NULL.
                    b.PrimitiveCollection<string>("EngineStartStates")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("engine_start_states");

                    // Optional text; Flags right below is required, so a pirep without flags must
                    // store an empty string there.
                    b.Property<string>("Features")
                        .HasColumnType("TEXT")
                        .HasColumnName("features");

                    // Required TEXT holding all flags in one string.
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

                    // Fuel readings are nullable doubles, so NULL is allowed here, unlike
                    // LandingRate and InitialAltitude, which must hold a number.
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

                    // Non-nullable REAL; a pirep that hasn't landed still stores a number here, 0
                    // if nothing was assigned.
                    b.Property<double>("LandingRate")
                        .HasColumnType("REAL")
                        .HasColumnName("landing_rate");

                    // Required TEXT with no length limit holding the update times as a single
                    // string.
                    b.Property<string>("LastUpdateTimes")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("last_update_times");

                    // LogCounter and OrderCounter are plain ints on the pirep row; nothing in the
                    // schema ties them to the index or order columns of the child tables.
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

                    // PreviousState and State are integer codes stored side by side; their meaning
                    // and allowed transitions live in the model code.
                    b.Property<int>("PreviousState")
                        .HasColumnType("INTEGER")
                        .HasColumnName("previous_state");

                    // Optional text copy of a flight identifier, independent of the FlightId
                    // foreign key below.
                    b.Property<string>("RemoteFlightId")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_flight_id");

                    // Required string key of up to 50 characters; no unique index exists on it.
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

                    // The database default "" together with ValueGeneratedOnAdd means EF Core
                    // leaves this column out of the INSERT when the property still holds its CLR
                    // default. For example, a new pirep with RouteLeg null is inserted without the
                    // column, SQLite fills in "", and EF Core reads "" back, so the NOT NULL
                    // constraint isn't hit.
                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasDefaultValue("");

                    // Integer-coded simulator type; its meaning is kept in the model code.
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

                    // Current state as an integer, paired with PreviousState above.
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

                    // Non-nullable double; like LandingRate, it holds a number even before it is
                    // measured.
                    b.Property<double>("ThresholdDistance")
                        .HasColumnType("REAL")
                        .HasColumnName("threshold_distance");

                    b.Property<bool>("TodPauseCompleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_completed");

                    // TodPauseDistance is an int while TodPauseOn and TodPauseCompleted are
                    // separate bools; the schema doesn't link them.
                    b.Property<int>("TodPauseDistance")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_distance");

                    b.Property<bool>("TodPauseOn")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_on");

                    b.Property<bool>("UseRealTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("use_real_time");

                    // PauseLocation is required, so both pause_location columns always hold
                    // numbers, 0 and 0 when no pause point has been set.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "PauseLocation", "Acars.Models.Client.Pirep.PauseLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_longitude");
                        });

                    // Primary key on the generated Id; the four indexes that follow back the four
                    // optional reference keys.
                    b.HasKey("Id")
                        .HasName("pk_pireps");

                    // Each foreign key gets its own non-unique index, so many pireps can share an
                    // aircraft, airline, flight or flight plan.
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

            // Pirep fields carry a required Slug and flags for Required and FromFlight, and belong
            // to a pirep through the nullable PirepId.
            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    // Bool stored as INTEGER; nothing else in the schema records which flight the
                    // field came from.
                    b.Property<bool>("FromFlight")
                        .HasColumnType("INTEGER")
                        .HasColumnName("from_flight");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    // RemoteId is an int with JSON name "id", as for aircraft and fares, not a
                    // string as in the fields table.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<bool>("Required")
                        .HasColumnType("INTEGER")
                        .HasColumnName("required")
                        .HasJsonPropertyName("required");

                    b.Property<string>("Slug")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("slug")
                        .HasJsonPropertyName("slug");

                    // Value has no JSON name here, unlike Field.Value, so it is filled locally
                    // rather than read from the JSON.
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

            // SimBrief rows are keyed by a string Id that the caller supplies; there is no
            // ValueGeneratedOnAdd, so inserting a row without an Id or with a duplicate Id fails.
            modelBuilder.Entity("Acars.Models.Client.SimBrief", b =>
                {
                    // Up to 250 characters of key text; flights reference it through SimBriefId.
                    b.Property<string>("Id")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("id")
                        .HasJsonPropertyName("id");

                    // AircraftId here is a plain int with no relationship configured, so it is not
                    // checked against the aircraft table.
                    b.Property<int>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id")
                        .HasJsonPropertyName("aircraft_id");

                    b.Property<string>("Url")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("url")
                        .HasJsonPropertyName("url");

                    b.HasKey("Id")
                        .HasName("pk_sim_brief");

                    b.ToTable("sim_brief", (string)null);

                    // An entity-level JSON name annotation, "simbrief"; it is metadata on the
                    // entity and creates no column.
                    b.HasAnnotation("Relational:JsonPropertyName", "simbrief");
                });

            // Rule violations belong to a pirep through the nullable PirepId and form its
            // RuleViolations collection.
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

                    // Optional RemoteId with the same 36-character limit as the export ids, unlike
                    // the required RemoteId columns elsewhere.
                    b.Property<string>("RemoteId")
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    b.Property<string>("ViolationDetails")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("violation_details");

                    // DateTime rather than DateTimeOffset, so no offset is stored with the
                    // violation time.
                    b.Property<DateTime>("ViolationTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("violation_time");

                    b.HasKey("Id")
                        .HasName("pk_violation");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_violation_pirep_id");

                    b.ToTable("violation", (string)null);
                });

            // A queue table: each row holds one operation type, a text payload and the remote id
            // it targets, plus a creation time by which rows can be ordered.
            modelBuilder.Entity("Acars.Models.Database.ApiExportQueueItem", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    // Operation types are short strings of up to 32 characters rather than integer
                    // codes, so raw rows are readable without the model code.
                    b.Property<string>("OperationType")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT")
                        .HasColumnName("operation_type");

                    // Required TEXT with no length limit holding the whole payload for one queued
                    // operation.
                    b.Property<string>("Payload")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("payload");

                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    b.HasKey("Id")
                        .HasName("pk_api_export_queue");

                    // Non-unique index, so several queued operations may target the same remote id
                    // and can be fetched together.
                    b.HasIndex("RemoteId")
                        .HasDatabaseName("ix_api_export_queue_remote_id");

                    b.ToTable("api_export_queue", (string)null);
                });

            // A key/version table: Key names what is versioned and CurrentVersion holds the
            // number; Key is not unique, so several rows with the same key can exist.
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

                    // "key" is an SQL keyword, so hand-written SQL must quote this column; the
                    // 15-character limit is not enforced by SQLite.
                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    // The key name pk_version matches the table name "version" rather than the
                    // entity name.
                    b.HasKey("Id")
                        .HasName("pk_version");

                    b.ToTable("version", (string)null);
                });

            // Airports are keyed by a caller-supplied string Id; gates and runways reference that
            // Id through their ICAO column, helipads through AirportId. Deleting an airport
            // cascades to all three tables.
            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    // String primary key of up to 6 characters with no value generation, so it
                    // must be set before insert and must be unique.
                    b.Property<string>("Id")
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<double>("Altitude")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude");

                    // GEOMETRY column with SRID 4326, the WGS 84 longitude/latitude system;
                    // NetTopologySuite geometries keep X as longitude and Y as latitude, so
                    // swapping them places shapes elsewhere on the globe.
                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // IsUnicode is metadata only under SQLite, where TEXT already stores Unicode.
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

                    // IATA, ICAO and SimIcao are all required; an airport without an IATA code
                    // must store an empty string rather than null.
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

                    // The airport position as a spatial POINT, also in SRID 4326; the Location
                    // complex property below keeps the same position as two plain REAL columns.
                    b.Property<Point>("Point")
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

                    // SimIcao is stored separately from ICAO; nothing relates the two in the
                    // schema.
                    b.Property<string>("SimIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_icao");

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

                    // Flattened into location_latitude and location_longitude, which hold the
                    // position without spatial functions.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_airport");

                    // Indexes on the spatial columns, named ix_airport_bounds and
                    // ix_airport_point.
                    b.HasIndex("Bounds")
                        .HasDatabaseName("ix_airport_bounds");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_airport_point");

                    b.ToTable("airport", (string)null);
                });

            // Gates belong to an airport through their ICAO column, which the relationship pass
            // makes a required foreign key with cascade delete.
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

                    // The foreign key to the airport; it targets airport.id, the airport's primary
                    // key, not airport.icao, so gate rows must carry the airport's Id value here.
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

                    // Radius is a plain double next to the spatial Bounds; the schema doesn't
                    // derive one from the other.
                    b.Property<double>("Radius")
                        .HasColumnType("REAL")
                        .HasColumnName("radius");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    // Gates, helipads and runways use the same location_ column names, which is
                    // allowed because each lives in its own table.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Gate.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_gate");

                    // The ICAO index backs the airport foreign key, and the Point index serves
                    // position-based queries.
                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_gate_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_gate_point");

                    b.ToTable("gate", (string)null);
                });

            // Helipads reference their airport through AirportId rather than ICAO, and still keep
            // an ICAO column with its own index.
            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Required text foreign key with cascade delete; it holds the airport's Id
                    // value.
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

                    // A separate ICAO column limited to 5 characters, while gates and runways
                    // allow 8; it plays no part in the relationship.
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

                    // Surface and Type are integer codes whose meanings are decided by the model
                    // code.
                    b.Property<int>("Surface")
                        .HasColumnType("INTEGER")
                        .HasColumnName("surface");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    b.Property<double>("Width")
                        .HasColumnType("REAL")
                        .HasColumnName("width");

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Helipad.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_helipad");

                    // Three indexes: the foreign key, the ICAO code and the spatial point.
                    b.HasIndex("AirportId")
                        .HasDatabaseName("ix_helipad_airport_id");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_helipad_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_helipad_point");

                    b.ToTable("helipad", (string)null);
                });

            // Runways belong to an airport through ICAO and hold three coordinate pairs plus a
            // two-part runway id, all flattened into columns of the runways row.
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

                    // Separate landing and takeoff closure flags, both stored as INTEGER 0/1.
                    b.Property<bool>("ClosedForLanding")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed_for_landing");

                    b.Property<bool>("ClosedForTakeoff")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed_for_takeoff");

                    // HeadingMagnetic is stored with MagVar beside it; the schema doesn't store a
                    // true heading for runways, unlike gates and helipads.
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

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Runway.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    // RunwayID is a complex property of two numbers stored as runway_id_designator
                    // and runway_id_number; no unique index stops two runways at one airport from
                    // sharing the same pair.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            // A byte property in an INTEGER column; the database accepts any
                            // integer, but values outside 0–255 can't be read back into this
                            // property.
                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

                    // Start and threshold locations are each required pairs, prefixed so that they
                    // and Location map to six distinct columns.
                    b.ComplexProperty(typeof(Dictionary<string, object>), "StartLocation", "Acars.Models.SimObjects.Runway.StartLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_longitude");
                        });

                    b.ComplexProperty(typeof(Dictionary<string, object>), "ThresholdLocation", "Acars.Models.SimObjects.Runway.ThresholdLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("threshold_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("threshold_location_longitude");
                        });

                    // The key name pk_runways follows the plural table name, while the gate and
                    // helipad tables are singular.
                    b.HasKey("Id")
                        .HasName("pk_runways");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_runways_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_runways_point");

                    b.ToTable("runways", (string)null);
                });

            // Second pass: relationships are declared only after every entity above exists,
            // because each HasOne names its principal type by string.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    // The null navigation means a telemetry row has no reference back to its
                    // pirep; the pirep reaches its rows through the Acars collection. Cascade
                    // delete plus IsRequired means deleting a pirep deletes its telemetry rows in
                    // the database.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Acars")
                        .HasForeignKey("PirepId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_acars_pireps_pirep_id");
                });

            // An optional relationship with no OnDelete, so EF Core's default applies: when a
            // flight is deleted, aircraft already loaded in the context get FlightId set to null,
            // and the database doesn't cascade.
            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    b.HasOne("Acars.Models.Client.Flight", null)
                        .WithMany("AircraftList")
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_aircraft_flights_flight_id");
                });

            // Fares join a pirep's Fares collection; the relationship is optional and has no
            // cascade, unlike the telemetry rows.
            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fares")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fares_pireps_pirep_id");
                });

            // Fields get two independent optional parents, so the same row can appear in a flight
            // plan's FlightPlanFields and in a pirep's Fields.
            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    b.HasOne("Acars.Models.Client.FlightPlan", null)
                        .WithMany("FlightPlanFields")
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_fields_flight_plans_flight_plan_id");

                    // The second foreign key on Field, again optional with no cascade.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fields_pireps_pirep_id");
                });

            // Many flights may share one SimBrief row; WithMany() has no collection, so a SimBrief
            // can't list its flights.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.HasOne("Acars.Models.Client.SimBrief", "SimBrief")
                        .WithMany()
                        .HasForeignKey("SimBriefId")
                        .HasConstraintName("fk_flights_sim_brief_sim_brief_id");

                    // Registers the reference navigation from Flight to SimBrief that the
                    // relationship above names.
                    b.Navigation("SimBrief");
                });

            // Log items join the pirep's DisplayLogs collection through the optional PirepId.
            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("DisplayLogs")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_log_item_pireps_pirep_id");
                });

            // All four pirep references are many-to-one with empty WithMany(), so aircraft,
            // airlines, flights and flight plans carry no collection of pireps.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    // An optional foreign key without OnDelete; removing an aircraft nulls
                    // AircraftId only on pireps already loaded in the context, and the database
                    // doesn't cascade.
                    b.HasOne("Acars.Models.Client.Aircraft", "Aircraft")
                        .WithMany()
                        .HasForeignKey("AircraftId")
                        .HasConstraintName("fk_pireps_aircraft_aircraft_id");

                    b.HasOne("Acars.Models.Client.Airline", "Airline")
                        .WithMany()
                        .HasForeignKey("AirlineId")
                        .HasConstraintName("fk_pireps_airlines_airline_id");

                    // This key links to flights.id, the local key, not to the remote_id column or
                    // Pirep.RemoteFlightId.
                    b.HasOne("Acars.Models.Client.Flight", "Flight")
                        .WithMany()
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_pireps_flights_flight_id");

                    b.HasOne("Acars.Models.Client.FlightPlan", "FlightPlan")
                        .WithMany()
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_pireps_flight_plans_flight_plan_id");

                    // Declares the four reference navigations configured above so the model knows
                    // Pirep exposes them as properties.
                    b.Navigation("Aircraft");

                    b.Navigation("Airline");

                    b.Navigation("Flight");

                    b.Navigation("FlightPlan");
                });

            // Pirep fields join the PirepFields collection, separate from the Fields collection
            // that uses the fields table.
            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("PirepFields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_pirep_fields_pireps_pirep_id");
                });

            // Violations join the RuleViolations collection through the optional PirepId, with no
            // cascade.
            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("RuleViolations")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_violation_pireps_pirep_id");
                });

            // Required, cascading relationship from gate to airport, the first of three airport
            // children that are deleted together with their airport.
            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    // HasForeignKey("ICAO") with no principal key named means the key targets
                    // Airport.Id; a gate whose icao doesn't match an existing airport.id breaks
                    // the foreign key constraint.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Gates")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_gate_airport_icao");

                    b.Navigation("Airport");
                });

            // Helipads use AirportId as the foreign key, again targeting Airport.Id with cascade
            // delete.
            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    // Required, so every helipad must reference an existing airport; deleting the
                    // airport removes its helipads.
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Helipads")
                        .HasForeignKey("AirportId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_helipad_airport_airport_id");

                    b.Navigation("Airport");
                });

            // Runways, like gates, use ICAO as the foreign key to Airport.Id, with cascade delete.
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

            // Third pass: collection navigations on the principal side, declared last so each
            // relationship above already names them.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Navigation("AircraftList");
                });

            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    b.Navigation("FlightPlanFields");
                });

            // The six pirep collections; only Acars cascades on delete, while the other five have
            // optional keys and no cascade.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Navigation("Acars");

                    b.Navigation("DisplayLogs");

                    b.Navigation("Fares");

                    b.Navigation("Fields");

                    b.Navigation("PirepFields");

                    b.Navigation("RuleViolations");
                });

            // An airport's Gates, Helipads and Runways collections, each matching a required,
            // cascading relationship declared earlier.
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
