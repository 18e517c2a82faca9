/*
 * Drops the time_tracker column from the pireps table and restates the whole SQLite model of
 * MainDbContext as it stands once that column is gone. Up and Down are the two directions the
 * migrations runner can take. Up discards the column and its data. Down adds the column back as
 * non-null TEXT, and every row gets the default value because the dropped values cannot be
 * recovered. BuildTargetModel changes nothing in the database: it declares every entity, column,
 * key, index and relationship after Up, first property by property and then, in a second pass, the
 * relationships and navigations.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Acars.Database.Context;
using String = System.String;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    /// <summary>
    /// Binds this migration to MainDbContext, so it is only considered when that context's database
    /// is migrated. The Migration attribute supplies the ID. Migrations are applied in ascending ID
    /// order, and each applied ID is recorded in the database's migrations history table, so a
    /// database that already lists this ID skips it.
    /// </summary>
    [DbContext(typeof(MainDbContext))]
    [Migration("20250214171958_RemoveTimeTracker")]
    public class RemoveTimeTracker : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every value held in pireps.time_tracker is lost here, because nothing copies it
            // elsewhere before the column is dropped. The Pirep entity in BuildTargetModel below
            // lists no time_tracker property, which matches the table after this call.
            migrationBuilder.DropColumn(
                name: "time_tracker",
                table: "pireps");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up in shape only. SQLite refuses to add a NOT NULL column to an existing
            // table unless a default is given, so defaultValue is what lets this statement run,
            // and it fills every existing pirep row. The values that Up dropped do not come back.
            // String here is the System.String alias declared among the usings, so this is an
            // ordinary string column.
            migrationBuilder.AddColumn<String>(
                name: "time_tracker",
                table: "pireps",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.1");

            // Each entity is named by its full type-name string rather than a CLR type, so this
            // description of the model stays fixed even if the model classes later change. Every
            // block declares its scalar columns first, then its key, indexes and table name.
            // Relationships for all entities are declared in a later pass, once every entity
            // exists. This entity maps to the table acars, as ToTable at the end of the block
            // shows.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    // Id is an int key with ValueGeneratedOnAdd. On SQLite an INTEGER primary key
                    // takes its value from the database when a row is inserted without one. Code
                    // inserting a telemetry point therefore leaves Id at 0 and reads the assigned
                    // value back after SaveChanges. The same pattern repeats for every int Id in
                    // this file.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Required means the column is NOT NULL. An insert with AcarsData null is
                    // rejected by the database rather than stored, and there is no length limit on
                    // the text.
                    b.Property<string>("AcarsData")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("acars_data");

                    // SQLite has no date type, so DateTimeOffset values are kept in TEXT columns.
                    // Every DateTimeOffset and DateTime property in this model uses the same TEXT
                    // mapping.
                    b.Property<DateTimeOffset>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<double>("Distance")
                        .HasColumnType("REAL")
                        .HasColumnName("distance");

                    // The 36-character limit is recorded in the model, but SQLite does not enforce
                    // a length on TEXT columns. Each HasMaxLength in this file is therefore model
                    // metadata, not a database check.
                    b.Property<string>("ExportId")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("export_id");

                    // Booleans map to INTEGER columns holding 0 or 1. Exported, ShouldExport and
                    // ExportedAt are independent columns with nothing in the schema tying them
                    // together. ExportedAt is a non-nullable DateTimeOffset, so until code sets
                    // it, it holds the type's default value, not NULL.
                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    b.Property<DateTimeOffset>("ExportedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("exported_at");

                    // Log is the only optional text column of this entity. Without IsRequired it
                    // may be NULL, while AcarsData, ExportId and Phase may not.
                    b.Property<string>("Log")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    // LogSubtype, LogType and State are plain integers in the database. Whatever
                    // meaning their numbers carry is not described by the schema, and no check
                    // constraint limits their range.
                    b.Property<int>("LogSubtype")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_subtype");

                    b.Property<int>("LogType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_type");

                    // The column is named order, which is an SQL keyword. EF quotes identifiers in
                    // the SQL it generates, so the name works there, but hand-written SQL against
                    // the acars table must quote it as well.
                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order");

                    b.Property<string>("Phase")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("phase");

                    // pirep_id is non-nullable here, matching the required cascade relationship
                    // declared in the relationship pass. Every telemetry point must belong to an
                    // existing pirep row.
                    b.Property<int>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<bool>("ShouldExport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("should_export");

                    b.Property<int>("State")
                        .HasColumnType("INTEGER")
                        .HasColumnName("state");

                    b.HasKey("Id")
                        .HasName("pk_acars");

                    // Foreign-key columns get an index. This one covers filtering acars rows by
                    // pirep and the cascade delete that removes a pirep's rows.
                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_acars_pirep_id");

                    // The null second argument means no schema, so the table is simply acars.
                    // Every ToTable call in this method passes null the same way.
                    b.ToTable("acars", (string)null);
                });

            // Aircraft rows can hang off a flight through the nullable flight_id. The inverse
            // collection is Flight.Aircraft, attached in the navigation blocks near the end of the
            // method.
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

                    b.Property<int?>("FlightId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_id");

                    // The JsonPropertyName annotation records the JSON name set for the member. It
                    // is separate from the column name: here both happen to be icao, but for
                    // RemoteId below they differ.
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

                    // RemoteId carries the JSON name id while the local key is the separate Id
                    // column. A value arriving as id is stored in remote_id, so for example an
                    // aircraft with remote id 42 can sit in local row 1 without the two numbers
                    // interfering.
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

                    // The pk_ names set the constraint name of each primary key. The names follow
                    // the table name in snake case, like every column name in this model.
                    b.HasKey("Id")
                        .HasName("pk_aircraft");

                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_aircraft_flight_id");

                    b.ToTable("aircraft", (string)null);
                });

            // Airline has no foreign keys of its own. Pireps point at it through
            // pireps.airline_id, and Airline holds no collection of them.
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

                    // As with Aircraft, the remote identifier is an INTEGER stored apart from the
                    // local key. Airlines cannot be matched to remote data by Id, only by
                    // remote_id.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    b.HasKey("Id")
                        .HasName("pk_airlines");

                    b.ToTable("airlines", (string)null);
                });

            // Fare rows optionally belong to a pirep. Capacity, Code, Count, Name, Notes, RemoteId
            // and Type carry JSON names, while Value and PirepId have none recorded.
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

                    // Notes is required and capped at 1000 characters in the model. An absent note
                    // has to be stored as text, because NULL is rejected.
                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes")
                        .HasAnnotation("Relational:JsonPropertyName", "notes");

                    // A nullable pirep_id lets a fare exist without a pirep. The relationship in
                    // the later pass is optional and gives no delete behaviour, so deleting a
                    // pirep does not cascade to its fares in the database.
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

                    b.Property<int>("Value")
                        .HasColumnType("INTEGER")
                        .HasColumnName("value");

                    b.HasKey("Id")
                        .HasName("pk_fares");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fares_pirep_id");

                    b.ToTable("fares", (string)null);
                });

            // A Field can point at a flight plan, a pirep, both or neither. Each link is its own
            // nullable column with its own index, and the schema does not force a choice between
            // them.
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

                    // RemoteId is TEXT here, as it is on Flight, Pirep and Violation, but on
                    // Aircraft, Airline, Fare and PirepField it is INTEGER. Code that copies
                    // remote ids between these entities has to convert between the two.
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

            // Flight keeps the route data of a scheduled flight. Its departure and arrival times
            // are free text of up to 50 characters rather than DateTimeOffset like the pirep
            // milestones, while flight_time is an INTEGER.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // The alternate airport is optional, while departure and arrival codes are
                    // required. All three allow five characters. Their JSON names end in
                    // _airport_id while the columns end in _icao, and the annotation, not the
                    // column name, holds the JSON side.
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

                    // distance is TEXT here, whereas AcarsTelemetryPoint.Distance is REAL. Numeric
                    // comparisons on this column in SQL would compare text unless it is cast.
                    b.Property<string>("Distance")
                        .HasColumnType("TEXT")
                        .HasColumnName("distance")
                        .HasAnnotation("Relational:JsonPropertyName", "distance");

                    // fields is a required single TEXT value on the flight row. The separate
                    // fields table links to flight plans and pireps, not to flights.
                    b.Property<string>("Fields")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("fields")
                        .HasAnnotation("Relational:JsonPropertyName", "fields");

                    // flight_number is an INTEGER here and on pireps, while ident and route_code
                    // are text. A flight's number and its text identifiers are stored separately.
                    b.Property<int>("FlightNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_number")
                        .HasAnnotation("Relational:JsonPropertyName", "flight_number");

                    b.Property<int>("FlightTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_time")
                        .HasAnnotation("Relational:JsonPropertyName", "flight_time");

                    // flight_type allows five characters here, but pireps.flight_type allows
                    // twenty. Both are only model limits, since SQLite does not enforce them.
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

                    // float properties map to REAL just as double ones do. load_factor and
                    // load_factor_variance are stored as separate non-nullable values.
                    b.Property<float>("LoadFactor")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor")
                        .HasAnnotation("Relational:JsonPropertyName", "load_factor");

                    b.Property<float>("LoadFactorVariance")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor_variance")
                        .HasAnnotation("Relational:JsonPropertyName", "load_factor_variance");

                    // Unlike Aircraft and Airline, Flight keeps its remote identifier as text of
                    // up to 50 characters under the JSON name id.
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

                    // sim_brief_id is optional text with no length limit. It is the foreign key to
                    // sim_brief.id, the string key of SimBrief; it is indexed below and wired up
                    // in the relationship pass.
                    b.Property<string>("SimBriefId")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_id");

                    b.HasKey("Id")
                        .HasName("pk_flights");

                    b.HasIndex("SimBriefId")
                        .HasDatabaseName("ix_flights_sim_brief_id");

                    b.ToTable("flights", (string)null);
                });

            // FlightPlan keeps its own airport codes, coordinates and point data rather than
            // referencing Flight. Its flight_id is required TEXT with no relationship declared on
            // it, unlike pireps.flight_id, which is an INTEGER foreign key.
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

                    // briefing is the longest limited text column in this file at 3000 characters,
                    // and it is optional. The plan's points, by contrast, have no limit.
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

                    // current_position_idx and point_count are plain integers stored next to
                    // points. No constraint relates them to the contents of the points text, so
                    // keeping them consistent is up to the code that writes the plan.
                    b.Property<int>("CurrentPositionIdx")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_position_idx");

                    b.Property<string>("DepartureAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_airport_icao");

                    // flight_id and simbrief_id are required text of up to 100 characters. Neither
                    // is a foreign key, so no database check ties them to flights or sim_brief
                    // rows.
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

                    b.Property<string>("Points")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("points");

                    b.Property<string>("SimbriefId")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("simbrief_id");

                    // A complex property has no table or key of its own: its members become
                    // columns of flight_plans, named with the property as prefix.
                    // ArrivalCoords.Latitude is therefore stored in arrival_coords_latitude. Both
                    // members are non-nullable doubles, so a missing coordinate is stored as 0
                    // rather than NULL.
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

                    // TOC and TOD reuse the same LatLonPoint shape with the toc_ and tod_
                    // prefixes. Together with the departure and arrival points, that gives
                    // flight_plans eight REAL coordinate columns.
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

            // LogItem rows hang off a pirep through the optional pirep_id. Pirep exposes them as
            // DisplayLogs, a different collection from Acars, which holds AcarsTelemetryPoint
            // rows.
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

                    // index is an SQL keyword used as a column name. Generated SQL quotes it, and
                    // hand-written queries against log_item must quote it too.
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

            // Pirep is the hub of the client model. acars, fares, fields, log_item, pirep_fields
            // and violation rows point at it, and it points at aircraft, airlines, flights and
            // flight_plans through four nullable keys. The time_tracker column that Up drops is
            // not among its properties.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Above10K maps to the column above10k. The model's property names, not a
                    // naming rule applied here, decide how digits and capitals appear in column
                    // names.
                    b.Property<bool>("Above10K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above10k");

                    b.Property<bool>("Above18K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above18k");

                    b.Property<int?>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id");

                    b.Property<int?>("AirlineId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("airline_id");

                    // AltIcao is required here, with up to eight characters, whereas
                    // Flight.AltICAO is optional with five. A pirep row must carry some text for
                    // the alternate even when none applies.
                    b.Property<string>("AltIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    // Many milestones come in pairs such as ApproachTime and ApproachTimeSystem,
                    // each a non-nullable DateTimeOffset. An unreached milestone is therefore
                    // stored as the type's default value, not NULL, and code testing whether a
                    // milestone happened has to compare against that default.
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

                    // CreatedOn and ModifiedOn are DateTime rather than DateTimeOffset, so unlike
                    // the milestone columns they carry no offset in the stored text.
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

                    // EngineStartStates is a primitive collection. EF keeps the whole list in the
                    // single TEXT column engine_start_states, serialised as JSON, so its elements
                    // cannot be indexed or constrained one by one.
                    b.PrimitiveCollection<string>("EngineStartStates")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("engine_start_states");

                    b.Property<string>("Features")
                        .HasColumnType("TEXT")
                        .HasColumnName("features");

                    // Flags is required while Features is optional. Both are unlimited TEXT values
                    // held on the pirep row itself.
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

                    // The fuel readings are nullable doubles, unlike the milestone times, so a
                    // reading that was never taken is NULL rather than 0.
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

                    // last_update_times is one required TEXT value on the pirep, not a child
                    // table. Whatever it holds is read and written as a whole.
                    b.Property<string>("LastUpdateTimes")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("last_update_times");

                    // LogCounter and OrderCounter are plain stored integers. No database sequence
                    // or constraint keeps them in step with the index of log_item rows or the
                    // order of acars rows.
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

                    // remote_flight_id is optional, while remote_id is required. Both are text of
                    // up to 50 characters with no foreign key behind them.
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

                    // RouteLeg is required but has a database default and ValueGeneratedOnAdd.
                    // When a new pirep's RouteLeg is still null, EF leaves the column out of the
                    // INSERT and the default fills it, so NOT NULL is met without the code setting
                    // a value. EF then reads the stored value back.
                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("")
                        .HasColumnName("route_leg");

                    // sim_type, state and previous_state are integers. The schema carries no list
                    // of allowed values, so a state change is recorded just by writing new numbers
                    // into these columns.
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

                    // threshold_distance and landing_rate are required REAL values. A pirep that
                    // has not landed yet holds 0 in them, not NULL.
                    b.Property<double>("ThresholdDistance")
                        .HasColumnType("REAL")
                        .HasColumnName("threshold_distance");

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

                    // PauseLocation is flattened into pause_location_latitude and
                    // pause_location_longitude. Both are non-nullable, so a pirep that never
                    // paused stores 0, 0.
                    b.ComplexProperty<Dictionary<string, object>>("PauseLocation", "Acars.Models.Client.Pirep.PauseLocation#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_pireps");

                    // There is one index per foreign-key column. The four indexes let lookups from
                    // an aircraft, airline, flight or flight plan back to its pireps use an index
                    // instead of scanning the table.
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

            // PirepField pairs an optional pirep link with a from_flight flag. name, id, required
            // and slug carry JSON names, while value, exported and from_flight have none recorded.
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

                    // RemoteId is an INTEGER under the JSON name id, unlike Field.RemoteId, which
                    // is TEXT without a JSON name. The two field entities cannot share remote-id
                    // handling unchanged.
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

            // SimBrief's key Id is a string of up to 250 characters without ValueGeneratedOnAdd,
            // so the database never assigns it. Code must set it before insert, and inserting a
            // second row with the same Id fails on the primary key.
            modelBuilder.Entity("Acars.Models.Client.SimBrief", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // aircraft_id is a required INTEGER but no relationship is declared on it. It
                    // is not checked against the aircraft table.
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

                    // This annotation sits on the entity rather than a property and records the
                    // JSON name simbrief for the object as a whole.
                    b.HasAnnotation("Relational:JsonPropertyName", "simbrief");
                });

            // Violation rows attach to a pirep as the RuleViolations collection. violation_time is
            // a DateTime, and remote_id is optional text of up to 36 characters.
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

                    // points and count are required integers. A violation row always carries both,
                    // with 0 where nothing applies.
                    b.Property<int>("Points")
                        .HasColumnType("INTEGER")
                        .HasColumnName("points");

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

            // DbVersion maps to the version table, which keeps no link to any other table. Its key
            // column name is also an SQL keyword, so hand-written SQL must quote it as it would
            // order or index.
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

                    // key is required and capped at 15 characters in the model. No unique index is
                    // declared on it, so the schema itself allows several rows with the same key.
                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    b.HasKey("Id")
                        .HasName("pk_version");

                    b.ToTable("version", (string)null);
                });

            // Airport is keyed by a string Id of up to six characters, which code supplies because
            // nothing generates it. Gates, runways and helipads reference this Id, not the
            // separate icao column, and are deleted together with their airport.
            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<double>("Altitude")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude");

                    // Bounds and Point are NetTopologySuite geometries stored as GEOMETRY and
                    // POINT columns with SRID 4326, the WGS 84 latitude and longitude system.
                    // Creating and querying them relies on the SQLite provider's spatial support.
                    b.Property<NetTopologySuite.Geometries.Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    // IsUnicode(true) marks text that may hold non-ASCII characters. SQLite stores
                    // all TEXT in a Unicode encoding anyway, so the flag only has effect as model
                    // metadata.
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

                    // is_addon_airport and the scenery columns are stored per airport row. The
                    // scenery path allows up to 500 characters, the longest limit on this table.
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

                    // Alongside the Point geometry, Location stores a latitude and longitude as
                    // two plain REAL columns. The schema does not tie the geometry and these
                    // columns to each other, so code that moves an airport has to update both.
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

                    // These are ordinary indexes declared on the geometry columns bounds and
                    // point. Each name is given explicitly, as on every index in this method.
                    b.HasIndex("Bounds")
                        .HasDatabaseName("ix_airport_bounds");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_airport_point");

                    b.ToTable("airport", (string)null);
                });

            // Gate's icao column is both indexed and the foreign key to airport.id. For a gate row
            // to be accepted, its icao value must equal some airport's Id; a gate whose icao is X
            // is deleted with the airport whose Id is X.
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

                    // radius and heading_true are required REAL values, and type is an integer
                    // with no recorded list of meanings.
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

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_gate_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_gate_point");

                    b.ToTable("gate", (string)null);
                });

            // Helipad links to its airport through airport_id, a required TEXT column. Its own
            // icao column, limited to five characters, is indexed but carries no foreign key, so
            // the two columns are not checked against each other.
            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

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

            // Runway, like Gate, links to Airport through its icao column. It has three
            // LatLonPoint complex properties and one RunwayId complex property, all flattened into
            // the runways table.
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

                    // closed_for_landing and closed_for_takeoff are separate flags, so a runway
                    // can be closed in one direction of use and open in the other.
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

                    // RunwayID is flattened into two INTEGER columns, runway_id_designator and
                    // runway_id_number. Designator is an int, while Number is a byte, so any value
                    // written from the model lies between 0 and 255.
                    b.ComplexProperty<Dictionary<string, object>>("RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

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

            // Relationships start here. Telemetry points are the only pirep children with a
            // required link and DeleteBehavior.Cascade, so deleting a pirep row deletes its acars
            // rows in the database. The other pirep children have nullable keys and no delete
            // behaviour given, so no cascade reaches them.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Acars")
                        .HasForeignKey("PirepId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_acars_pireps_pirep_id");
                });

            // Aircraft to Flight is optional, with the collection on Flight named Aircraft. The
            // null first argument means Aircraft has no navigation back to its flight.
            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    b.HasOne("Acars.Models.Client.Flight", null)
                        .WithMany("Aircraft")
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_aircraft_flights_flight_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fares")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fares_pireps_pirep_id");
                });

            // Field takes part in two optional relationships. A field row's flight_plan_id and
            // pirep_id are each checked against their own table, independently of each other.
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

            // Flight to SimBrief is many-to-one with a navigation only on Flight. WithMany()
            // without a name means SimBrief holds no list of its flights.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.HasOne("Acars.Models.Client.SimBrief", "SimBrief")
                        .WithMany()
                        .HasForeignKey("SimBriefId")
                        .HasConstraintName("fk_flights_sim_brief_sim_brief_id");

                    b.Navigation("SimBrief");
                });

            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("DisplayLogs")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_log_item_pireps_pirep_id");
                });

            // Each of these four links has a navigation on Pirep but no collection on the other
            // side. From an Aircraft, Airline, Flight or FlightPlan, its pireps can only be
            // reached by querying on the key.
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

            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("PirepFields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_pirep_fields_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("RuleViolations")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_violation_pireps_pirep_id");
                });

            // Gate's foreign key is its ICAO property, matched against Airport's key Id since no
            // other principal key is named. Cascade plus IsRequired means every gate needs an
            // airport, and deleting an airport removes its gates. Helipads and runways follow the
            // same rule below.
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

            // Helipad uses AirportId rather than ICAO as its foreign key, but still targets
            // Airport.Id and cascades the same way as gates and runways.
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

            // Blocks for the same entity type merge, so these last blocks only attach collection
            // navigations to types configured above. Flight gains its Aircraft collection here,
            // the inverse of the link declared in the relationship pass.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Navigation("Aircraft");
                });

            // FlightPlanFields is the inverse of Field's optional flight_plan_id link. Fields
            // reached this way can also belong to a pirep.
            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    b.Navigation("FlightPlanFields");
                });

            // These are Pirep's six child collections. Their names differ from the child tables:
            // Acars maps to acars rows of AcarsTelemetryPoint, DisplayLogs to log_item, and
            // RuleViolations to violation.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Navigation("Acars");

                    b.Navigation("DisplayLogs");

                    b.Navigation("Fares");

                    b.Navigation("Fields");

                    b.Navigation("PirepFields");

                    b.Navigation("RuleViolations");
                });

            // Airport's three collections close the model. Each is the inverse of a required
            // cascade relationship declared in the relationship pass, so every gate, helipad and
            // runway reached here belongs to exactly that airport.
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
