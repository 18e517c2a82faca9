/*
 * Creates the client's SQLite schema from an empty database and describes the EF Core model that
 * schema matches. Up builds thirteen tables, each referenced table before any table that points at
 * it. The pireps table is the hub: it points at an aircraft, an airline, a flight and a flight
 * plan, and six tables (acars, fare, field, log_item, pirep_field, violation) point back at it. Up
 * then adds one index for each foreign-key column. BuildTargetModel restates the same tables as
 * entity types, then their relationships, then their collection navigations, and its names, types
 * and lengths have to agree with Up.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Tables with no foreign keys come first (airlines, flight_plans, sim_brief, version).
            // Then come flights, aircraft and pireps, and last the tables hanging off pireps. That
            // order ensures every table named as principalTable already exists when a later table
            // declares its constraint.
            migrationBuilder.CreateTable(
                name: "airlines",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    iata = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    remote_id = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The Sqlite:Autoincrement annotation on a single INTEGER primary key makes id
                    // the rowid declared AUTOINCREMENT, so SQLite never hands out an id again
                    // after its row is deleted. remote_id is a separate integer with no unique
                    // index, so the schema accepts two airlines with the same remote id.
                    table.PrimaryKey("pk_airlines", x => x.id);
                });

            // A flight plan is stored as one wide row. Its points live in a single required TEXT
            // column next to the point_count and current_position_idx integers. Four coordinate
            // pairs (arrival, departure, toc, tod) are flattened into latitude/longitude columns
            // instead of a child table. simbrief_id and flight_id are plain TEXT with no foreign
            // key, so nothing in the schema ties them to sim_brief or flights.
            migrationBuilder.CreateTable(
                name: "flight_plans",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    alt_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: true),
                    arrival_airport_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    briefing = table.Column<string>(type: "TEXT", maxLength: 3000, nullable: true),
                    cargo_weight = table.Column<double>(type: "REAL", nullable: false),
                    cruise_alt = table.Column<double>(type: "REAL", nullable: false),
                    current_position_idx = table.Column<int>(type: "INTEGER", nullable: false),
                    departure_airport_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    flight_id = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    flight_plan_type = table.Column<int>(type: "INTEGER", nullable: false),
                    loaded_from_file = table.Column<bool>(type: "INTEGER", nullable: false),
                    passengers_count = table.Column<int>(type: "INTEGER", nullable: false),
                    point_count = table.Column<int>(type: "INTEGER", nullable: false),
                    points = table.Column<string>(type: "TEXT", nullable: false),
                    simbrief_id = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    arrival_coords_latitude = table.Column<double>(type: "REAL", nullable: true),
                    arrival_coords_longitude = table.Column<double>(type: "REAL", nullable: true),
                    departure_coords_latitude = table.Column<double>(type: "REAL", nullable: true),
                    departure_coords_longitude = table.Column<double>(type: "REAL", nullable: true),
                    toc_latitude = table.Column<double>(type: "REAL", nullable: true),
                    toc_longitude = table.Column<double>(type: "REAL", nullable: true),
                    tod_latitude = table.Column<double>(type: "REAL", nullable: true),
                    tod_longitude = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    // Lengths such as 5 on the ICAO columns or 3000 on briefing are recorded but
                    // not enforced. The column type is plain TEXT, and SQLite stores a longer
                    // string unchanged, so any limit has to be applied before the row is written.
                    table.PrimaryKey("pk_flight_plans", x => x.id);
                });

            // This is the only table whose key is text rather than an autoincrement integer. The
            // application must supply id (up to 250 characters), and inserting an id that already
            // exists fails on pk_sim_brief. aircraft_id is a plain INTEGER with no foreign key to
            // the aircraft table.
            migrationBuilder.CreateTable(
                name: "sim_brief",
                columns: table => new
                {
                    id = table.Column<string>(type: "TEXT", maxLength: 250, nullable: false),
                    aircraft_id = table.Column<int>(type: "INTEGER", nullable: false),
                    url = table.Column<string>(type: "TEXT", maxLength: 250, nullable: false)
                },
                constraints: table =>
                {
                    // flights.sim_brief_id references this key, so a sim_brief row must be
                    // inserted before any flight that names it.
                    table.PrimaryKey("pk_sim_brief", x => x.id);
                });

            // Holds integer version counters under a text key of at most 15 characters. There is
            // no unique index on key, so the schema allows several rows with the same key.
            // created_on is a DateTime, which the SQLite provider stores as TEXT.
            migrationBuilder.CreateTable(
                name: "version",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_on = table.Column<DateTime>(type: "TEXT", nullable: false),
                    current_version = table.Column<int>(type: "INTEGER", nullable: false),
                    key = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_version", x => x.id);
                });

            // flights is created after sim_brief because sim_brief_id references it. That column
            // has no max length while sim_brief.id allows 250, but both are TEXT, so they compare
            // as text. distance, arrival_time and departure_time are nullable strings rather than
            // numbers or dates, so the database does no arithmetic or range checks on them. fields
            // is a required TEXT value whose structure the schema does not see.
            migrationBuilder.CreateTable(
                name: "flights",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    sim_brief_id = table.Column<string>(type: "TEXT", nullable: true),
                    alt_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: true),
                    arrival_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    arrival_time = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    departure_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    departure_time = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    distance = table.Column<string>(type: "TEXT", nullable: true),
                    fields = table.Column<string>(type: "TEXT", nullable: false),
                    flight_number = table.Column<int>(type: "INTEGER", nullable: false),
                    flight_time = table.Column<int>(type: "INTEGER", nullable: false),
                    flight_type = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    ident = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    level = table.Column<int>(type: "INTEGER", nullable: false),
                    load_factor = table.Column<float>(type: "REAL", nullable: false),
                    load_factor_variance = table.Column<float>(type: "REAL", nullable: false),
                    remote_id = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    route = table.Column<string>(type: "TEXT", maxLength: 250, nullable: true),
                    route_code = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false),
                    route_leg = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_flights", x => x.id);
                    // No onDelete is given, so the constraint uses no action. While SQLite
                    // enforces foreign keys, deleting a sim_brief row that a flight still
                    // references is refused; the flight is neither cleared nor deleted.
                    // sim_brief_id is nullable, so a flight may have no briefing at all.
                    table.ForeignKey(
                        name: "fk_flights_sim_brief_sim_brief_id",
                        column: x => x.sim_brief_id,
                        principalTable: "sim_brief",
                        principalColumn: "id");
                });

            // Each aircraft row can belong to at most one flight through the nullable flight_id.
            // That reference is why aircraft is created after flights. remote_id is again
            // independent of the local autoincrement id, and nothing makes it unique.
            migrationBuilder.CreateTable(
                name: "aircraft",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    dropdown_aircraft_name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    flight_id = table.Column<int>(type: "INTEGER", nullable: true),
                    icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    ident = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false),
                    registration = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false),
                    remote_id = table.Column<int>(type: "INTEGER", nullable: false),
                    status = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false),
                    subfleet_name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    type = table.Column<string>(type: "TEXT", maxLength: 25, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_aircraft", x => x.id);
                    // Like every optional reference in Up, this one takes no delete action. A
                    // flight that still has aircraft rows cannot be deleted under enforced foreign
                    // keys until those rows are moved or their flight_id is cleared.
                    table.ForeignKey(
                        name: "fk_aircraft_flights_flight_id",
                        column: x => x.flight_id,
                        principalTable: "flights",
                        principalColumn: "id");
                });

            // This table needs aircraft, airlines, flights and flight_plans to exist first. Every
            // event time comes as a non-null DateTimeOffset pair (name and name_system), stored as
            // TEXT. None has a default, so each insert writes all of them, and EF writes the
            // type's default value for any left unset. Besides pause_location, the fuel_* readings
            // are the only nullable numbers, so a missing reading stays distinct from 0.
            migrationBuilder.CreateTable(
                name: "pireps",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    aircraft_id = table.Column<int>(type: "INTEGER", nullable: true),
                    airline_id = table.Column<int>(type: "INTEGER", nullable: true),
                    flight_id = table.Column<int>(type: "INTEGER", nullable: true),
                    flight_plan_id = table.Column<int>(type: "INTEGER", nullable: true),
                    above10k = table.Column<bool>(type: "INTEGER", nullable: false),
                    above18k = table.Column<bool>(type: "INTEGER", nullable: false),
                    alt_icao = table.Column<string>(type: "TEXT", nullable: false),
                    approach_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    approach_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    arrival_gate = table.Column<string>(type: "TEXT", nullable: true),
                    arrival_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    arrival_runway = table.Column<string>(type: "TEXT", nullable: true),
                    blocks_off_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    blocks_off_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    blocks_on_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    blocks_on_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    boarding_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    boarding_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    created_on = table.Column<DateTime>(type: "TEXT", nullable: false),
                    departure_gate = table.Column<string>(type: "TEXT", nullable: true),
                    departure_icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    departure_runway = table.Column<string>(type: "TEXT", nullable: true),
                    direct_takeoff = table.Column<bool>(type: "INTEGER", nullable: false),
                    engine_start_states = table.Column<string>(type: "TEXT", nullable: false),
                    features = table.Column<string>(type: "TEXT", nullable: true),
                    flight_level = table.Column<int>(type: "INTEGER", nullable: false),
                    flight_number = table.Column<int>(type: "INTEGER", nullable: false),
                    flight_type = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    fuel_at_approach = table.Column<double>(type: "REAL", nullable: true),
                    fuel_at_landing = table.Column<double>(type: "REAL", nullable: true),
                    fuel_at_take_off = table.Column<double>(type: "REAL", nullable: true),
                    fuel_blocks_off = table.Column<double>(type: "REAL", nullable: true),
                    fuel_blocks_on = table.Column<double>(type: "REAL", nullable: true),
                    ignore_lights_rules = table.Column<bool>(type: "INTEGER", nullable: false),
                    initial_altitude = table.Column<double>(type: "REAL", nullable: false),
                    is_resuming = table.Column<bool>(type: "INTEGER", nullable: false),
                    landed_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    landed_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    landing_rate = table.Column<double>(type: "REAL", nullable: false),
                    log_counter = table.Column<int>(type: "INTEGER", nullable: false),
                    modified_on = table.Column<DateTime>(type: "TEXT", nullable: false),
                    notes = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: false),
                    order_counter = table.Column<int>(type: "INTEGER", nullable: false),
                    planned_flight_time = table.Column<int>(type: "INTEGER", nullable: false),
                    previous_state = table.Column<int>(type: "INTEGER", nullable: false),
                    remote_flight_id = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    remote_id = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    route = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    route_code = table.Column<string>(type: "TEXT", maxLength: 10, nullable: true),
                    route_leg = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false, defaultValue: ""),
                    sim_type = table.Column<int>(type: "INTEGER", nullable: false),
                    source_name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    start_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    start_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    started_with_brakes = table.Column<bool>(type: "INTEGER", nullable: false),
                    state = table.Column<int>(type: "INTEGER", nullable: false),
                    takeoff_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    takeoff_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    taxi_out_time = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    taxi_out_time_system = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    threshold_distance = table.Column<double>(type: "REAL", nullable: false),
                    time_tracker = table.Column<string>(type: "TEXT", nullable: false),
                    tod_pause_completed = table.Column<bool>(type: "INTEGER", nullable: false),
                    tod_pause_distance = table.Column<int>(type: "INTEGER", nullable: false),
                    tod_pause_on = table.Column<bool>(type: "INTEGER", nullable: false),
                    use_real_time = table.Column<bool>(type: "INTEGER", nullable: false),
                    pause_location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    pause_location_longitude = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    // route_leg is the only column in Up with a database default, so an insert
                    // that leaves it out gets that default instead of failing NOT NULL.
                    // engine_start_states and time_tracker are required TEXT and features is
                    // optional TEXT. The schema never looks inside any of them.
                    table.PrimaryKey("pk_pireps", x => x.id);
                    // None of the four pirep foreign keys sets onDelete. With enforced foreign
                    // keys, a referenced aircraft, airline, flight or flight plan cannot be
                    // deleted while a pirep points at it. All four columns are nullable, so a
                    // pirep can be saved before any of them is known.
                    table.ForeignKey(
                        name: "fk_pireps_aircraft_aircraft_id",
                        column: x => x.aircraft_id,
                        principalTable: "aircraft",
                        principalColumn: "id");
                    table.ForeignKey(
                        name: "fk_pireps_airlines_airline_id",
                        column: x => x.airline_id,
                        principalTable: "airlines",
                        principalColumn: "id");
                    table.ForeignKey(
                        name: "fk_pireps_flight_plans_flight_plan_id",
                        column: x => x.flight_plan_id,
                        principalTable: "flight_plans",
                        principalColumn: "id");
                    // pireps.flight_id is an INTEGER reference to flights.id. The TEXT flight_id
                    // column in flight_plans is unrelated to it and has no constraint.
                    table.ForeignKey(
                        name: "fk_pireps_flights_flight_id",
                        column: x => x.flight_id,
                        principalTable: "flights",
                        principalColumn: "id");
                });

            // acars is created after pireps because pirep_id is a required, non-null reference.
            // order is an SQL keyword used as a column name. EF's SQLite SQL quotes identifiers,
            // so the column works through EF, but hand-written SQL must quote it too.
            migrationBuilder.CreateTable(
                name: "acars",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    acars_data = table.Column<string>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    distance = table.Column<double>(type: "REAL", nullable: false),
                    export_id = table.Column<string>(type: "TEXT", maxLength: 36, nullable: true),
                    exported = table.Column<bool>(type: "INTEGER", nullable: false),
                    log = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    log_type = table.Column<int>(type: "INTEGER", nullable: false),
                    order = table.Column<int>(type: "INTEGER", nullable: false),
                    phase = table.Column<string>(type: "TEXT", maxLength: 36, nullable: false),
                    pirep_id = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_acars", x => x.id);
                    // This is the only foreign key with a delete action. Deleting a pirep makes
                    // SQLite delete its acars rows as well, when foreign keys are enforced. Fare,
                    // field, log_item, pirep_field and violation rows keep the no-action rule, so
                    // any of them still pointing at the pirep blocks the delete.
                    table.ForeignKey(
                        name: "fk_acars_pireps_pirep_id",
                        column: x => x.pirep_id,
                        principalTable: "pireps",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // pirep_id is nullable, so a fare can be stored without a pirep. count, capacity and
            // value are independent integers, and the schema places no relation between count and
            // capacity.
            migrationBuilder.CreateTable(
                name: "fare",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    capacity = table.Column<int>(type: "INTEGER", nullable: false),
                    code = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    count = table.Column<int>(type: "INTEGER", nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    notes = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: false),
                    pirep_id = table.Column<int>(type: "INTEGER", nullable: true),
                    remote_id = table.Column<int>(type: "INTEGER", nullable: false),
                    type = table.Column<int>(type: "INTEGER", nullable: false),
                    value = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_fare", x => x.id);
                    table.ForeignKey(
                        name: "fk_fare_pireps_pirep_id",
                        column: x => x.pirep_id,
                        principalTable: "pireps",
                        principalColumn: "id");
                });

            // A field row can hang off a flight plan, a pirep, both or neither: both foreign keys
            // are nullable and no check requires either. Both parent tables must therefore exist
            // before this one. remote_id here is TEXT, while pirep_field and fare use INTEGER for
            // theirs.
            migrationBuilder.CreateTable(
                name: "field",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    exported = table.Column<bool>(type: "INTEGER", nullable: false),
                    flight_plan_id = table.Column<int>(type: "INTEGER", nullable: true),
                    name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    pirep_id = table.Column<int>(type: "INTEGER", nullable: true),
                    remote_id = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    value = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_field", x => x.id);
                    table.ForeignKey(
                        name: "fk_field_flight_plans_flight_plan_id",
                        column: x => x.flight_plan_id,
                        principalTable: "flight_plans",
                        principalColumn: "id");
                    table.ForeignKey(
                        name: "fk_field_pireps_pirep_id",
                        column: x => x.pirep_id,
                        principalTable: "pireps",
                        principalColumn: "id");
                });

            // index is an SQL keyword used as a column name, quoted by EF the same way as
            // acars.order. log here has no max length, unlike the 255 declared for acars.log.
            migrationBuilder.CreateTable(
                name: "log_item",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    index = table.Column<int>(type: "INTEGER", nullable: false),
                    log = table.Column<string>(type: "TEXT", nullable: false),
                    pirep_id = table.Column<int>(type: "INTEGER", nullable: true),
                    type = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_log_item", x => x.id);
                    table.ForeignKey(
                        name: "fk_log_item_pireps_pirep_id",
                        column: x => x.pirep_id,
                        principalTable: "pireps",
                        principalColumn: "id");
                });

            // exported, from_flight and required are bool columns stored as INTEGER, because the
            // SQLite provider writes bool as 0 or 1. Queries written by hand must compare against
            // those numbers.
            migrationBuilder.CreateTable(
                name: "pirep_field",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    exported = table.Column<bool>(type: "INTEGER", nullable: false),
                    from_flight = table.Column<bool>(type: "INTEGER", nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    pirep_id = table.Column<int>(type: "INTEGER", nullable: true),
                    remote_id = table.Column<int>(type: "INTEGER", nullable: false),
                    required = table.Column<bool>(type: "INTEGER", nullable: false),
                    slug = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    value = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_pirep_field", x => x.id);
                    table.ForeignKey(
                        name: "fk_pirep_field_pireps_pirep_id",
                        column: x => x.pirep_id,
                        principalTable: "pireps",
                        principalColumn: "id");
                });

            // remote_id is optional TEXT of at most 36 characters, unlike most tables where
            // remote_id is required. violation_time is a DateTime stored as TEXT.
            migrationBuilder.CreateTable(
                name: "violation",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    count = table.Column<int>(type: "INTEGER", nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    pirep_id = table.Column<int>(type: "INTEGER", nullable: true),
                    points = table.Column<int>(type: "INTEGER", nullable: false),
                    remote_id = table.Column<string>(type: "TEXT", maxLength: 36, nullable: true),
                    violation_details = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    violation_time = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_violation", x => x.id);
                    table.ForeignKey(
                        name: "fk_violation_pireps_pirep_id",
                        column: x => x.pirep_id,
                        principalTable: "pireps",
                        principalColumn: "id");
                });

            // SQLite does not index foreign-key columns by itself, so each of the thirteen indexes
            // below covers one foreign-key column. Without them, joins on these columns, and the
            // child lookup SQLite runs when a referenced row is deleted, scan the whole child
            // table. None is unique, so many rows may share a parent.
            migrationBuilder.CreateIndex(
                name: "ix_acars_pirep_id",
                table: "acars",
                column: "pirep_id");

            // This index covers the filter by flight_id that the Flight.Aircraft collection uses.
            migrationBuilder.CreateIndex(
                name: "ix_aircraft_flight_id",
                table: "aircraft",
                column: "flight_id");

            migrationBuilder.CreateIndex(
                name: "ix_fare_pirep_id",
                table: "fare",
                column: "pirep_id");

            // field gets two indexes, one per optional parent, because each foreign key is
            // searched on its own.
            migrationBuilder.CreateIndex(
                name: "ix_field_flight_plan_id",
                table: "field",
                column: "flight_plan_id");

            migrationBuilder.CreateIndex(
                name: "ix_field_pirep_id",
                table: "field",
                column: "pirep_id");

            migrationBuilder.CreateIndex(
                name: "ix_flights_sim_brief_id",
                table: "flights",
                column: "sim_brief_id");

            migrationBuilder.CreateIndex(
                name: "ix_log_item_pirep_id",
                table: "log_item",
                column: "pirep_id");

            migrationBuilder.CreateIndex(
                name: "ix_pirep_field_pirep_id",
                table: "pirep_field",
                column: "pirep_id");

            // pireps carries four indexes, one for each of its references, so resolving the
            // Aircraft, Airline, Flight and FlightPlan navigations does not scan the pireps table.
            migrationBuilder.CreateIndex(
                name: "ix_pireps_aircraft_id",
                table: "pireps",
                column: "aircraft_id");

            migrationBuilder.CreateIndex(
                name: "ix_pireps_airline_id",
                table: "pireps",
                column: "airline_id");

            migrationBuilder.CreateIndex(
                name: "ix_pireps_flight_id",
                table: "pireps",
                column: "flight_id");

            migrationBuilder.CreateIndex(
                name: "ix_pireps_flight_plan_id",
                table: "pireps",
                column: "flight_plan_id");

            migrationBuilder.CreateIndex(
                name: "ix_violation_pirep_id",
                table: "violation",
                column: "pirep_id");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // This describes the model EF should consider in force once Up has run. Every column
            // name, type, length, key and index name below mirrors Up; if the two drift apart,
            // EF's idea of the database no longer matches the real file. The ProductVersion
            // annotation is metadata and creates nothing in the database.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.7");

            // Entity types are named by string rather than by CLR type, so this description does
            // not depend on the current shape of the classes. This first pass declares each
            // entity's scalar properties, key, indexes and table. Relationships come in a second
            // pass, once all thirteen entity types exist, and collection navigations in a third.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    // ValueGeneratedOnAdd on an integer key means the database assigns id on
                    // insert. EF keeps a temporary value on a new entity until SaveChanges reads
                    // the real id back.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // For a string, IsRequired is what makes the column NOT NULL. Strings without
                    // it, such as ExportId and Log below, correspond to the nullable columns in
                    // Up.
                    b.Property<string>("AcarsData")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("acars_data");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<double>("Distance")
                        .HasColumnType("REAL")
                        .HasColumnName("distance");

                    // The 36-character limit matches export_id in Up. It lives only in the model,
                    // because the column itself is plain TEXT.
                    b.Property<string>("ExportId")
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("export_id");

                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    b.Property<string>("Log")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    b.Property<int>("LogType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_type");

                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order");

                    b.Property<string>("Phase")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("phase");

                    // PirepId is a non-nullable int, consistent with the required, cascading
                    // relationship to Pirep declared in the second pass.
                    b.Property<int>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.HasKey("Id")
                        .HasName("pk_acars");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_acars_pirep_id");

                    // The null schema argument keeps the default schema, since SQLite has no
                    // schemas.
                    b.ToTable("acars", (string)null);
                });

            // Aircraft keeps its optional FlightId as a plain property. The link to Flight is
            // declared in the second pass, and Flight exposes the matching Aircraft collection in
            // the third.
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

                    // Relational:JsonPropertyName records the JSON name declared for a property.
                    // None of these entities is mapped to a JSON column, so the annotation leaves
                    // the table layout unchanged.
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

                    // The JSON name "id" belongs to RemoteId, not to Id, so the remote identifier
                    // and the locally generated key are separate values. Matching a remote record
                    // to a local row goes through remote_id.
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

                    // SubfleetName and DropdownAircraftName carry no JSON name, unlike the other
                    // string properties of Aircraft.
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

                    // pk_aircraft must keep the same name as in Up, so the model and the database
                    // agree on the constraint.
                    b.HasKey("Id")
                        .HasName("pk_aircraft");

                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_aircraft_flight_id");

                    b.ToTable("aircraft", (string)null);
                });

            // Airline has no foreign keys and no collections. Pireps reference it one-way,
            // declared in the second pass.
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

                    // As on Aircraft, the JSON "id" maps to RemoteId, and Id stays the local
                    // autoincrement key.
                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    b.HasKey("Id")
                        .HasName("pk_airlines");

                    b.ToTable("airlines", (string)null);
                });

            // Fare has a JSON name on every property except Value and PirepId. PirepId is local
            // only.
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

                    // The nullable int makes the relationship to Pirep optional, matching the
                    // nullable pirep_id column in Up.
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
                        .HasName("pk_fare");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fare_pirep_id");

                    b.ToTable("fare", (string)null);
                });

            // Field carries two optional parents, FlightPlanId and PirepId. Each is wired to a
            // different collection in the second pass: FlightPlanFields and Fields.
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

                    // RemoteId here is a required string of up to 50 characters with no JSON name,
                    // while Fare, Aircraft and PirepField use an int.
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
                        .HasName("pk_field");

                    b.HasIndex("FlightPlanId")
                        .HasDatabaseName("ix_field_flight_plan_id");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_field_pirep_id");

                    b.ToTable("field", (string)null);
                });

            // Flight's JSON names often differ from the property names: AltICAO maps to
            // alt_airport_id, ArrivalICAO to arr_airport_id, DepartureICAO to dpt_airport_id, and
            // the times to arr_time and dpt_time.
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

                    // Distance is a string with no length limit, matching the nullable TEXT column
                    // in Up. Any numeric use has to parse it.
                    b.Property<string>("Distance")
                        .HasColumnType("TEXT")
                        .HasColumnName("distance")
                        .HasAnnotation("Relational:JsonPropertyName", "distance");

                    b.Property<string>("Fields")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("fields")
                        .HasAnnotation("Relational:JsonPropertyName", "fields");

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

                    // SQLite REAL is an 8-byte floating value, so a float is widened exactly when
                    // stored and narrowed back to the same float when read.
                    b.Property<float>("LoadFactor")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor")
                        .HasAnnotation("Relational:JsonPropertyName", "load_factor");

                    b.Property<float>("LoadFactorVariance")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor_variance")
                        .HasAnnotation("Relational:JsonPropertyName", "load_factor_variance");

                    // Flight's RemoteId is a required string, not an int as on Airline or
                    // Aircraft. Its JSON name is "id".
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

                    // SimBriefId is the optional string key of the SimBrief relationship. With no
                    // max length, it is looser than the 250 declared on SimBrief.Id.
                    b.Property<string>("SimBriefId")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_id");

                    b.HasKey("Id")
                        .HasName("pk_flights");

                    b.HasIndex("SimBriefId")
                        .HasDatabaseName("ix_flights_sim_brief_id");

                    b.ToTable("flights", (string)null);
                });

            // FlightPlan declares no JSON names. Its four coordinate values are complex properties
            // held in flight_plans' own columns.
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

                    b.Property<int>("CurrentPositionIdx")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_position_idx");

                    b.Property<string>("DepartureAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_airport_icao");

                    // FlightId on FlightPlan is a required string of at most 100 characters. It
                    // takes part in no relationship below.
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

                    // Points is required with no length limit. The schema treats it as one opaque
                    // TEXT value.
                    b.Property<string>("Points")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("points");

                    b.Property<string>("SimbriefId")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("simbrief_id");

                    // ComplexProperty maps a LatLonPoint into columns of the flight_plans row
                    // itself: it has no key and no table of its own. The dictionary type stands
                    // for the value's shape as a property bag, and the second argument names the
                    // complex type.
                    b.ComplexProperty<System.Collections.Generic.Dictionary<string, object>>("ArrivalCoords", "Acars.Models.Client.FlightPlan.ArrivalCoords#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_longitude");
                        });

                    // DepartureCoords uses the same LatLonPoint shape as ArrivalCoords. Only the
                    // column prefix differs, and that prefix keeps the two pairs apart.
                    b.ComplexProperty<System.Collections.Generic.Dictionary<string, object>>("DepartureCoords", "Acars.Models.Client.FlightPlan.DepartureCoords#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_longitude");
                        });

                    // TOC and TOD reuse LatLonPoint as well. Each gets its own latitude/longitude
                    // columns in flight_plans.
                    b.ComplexProperty<System.Collections.Generic.Dictionary<string, object>>("TOC", "Acars.Models.Client.FlightPlan.TOC#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_longitude");
                        });

                    b.ComplexProperty<System.Collections.Generic.Dictionary<string, object>>("TOD", "Acars.Models.Client.FlightPlan.TOD#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_longitude");
                        });

                    // Only Id is the key. Nothing in the model makes SimbriefId or FlightId
                    // unique.
                    b.HasKey("Id")
                        .HasName("pk_flight_plans");

                    b.ToTable("flight_plans", (string)null);
                });

            // LogItem has an optional PirepId and an Index integer. The Pirep side exposes these
            // rows as DisplayLogs.
            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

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

            // Pirep holds the four optional references and all six collections declared in the
            // second and third passes. Its scalar properties must match pireps column for column.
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

                    b.Property<int?>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id");

                    b.Property<int?>("AirlineId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("airline_id");

                    // AltIcao is required with no length limit, whereas Flight and FlightPlan keep
                    // an optional alt ICAO of at most 5 characters.
                    b.Property<string>("AltIcao")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    // Each event has two DateTimeOffset properties, for example ApproachTime and
                    // ApproachTimeSystem. Both are non-null and stored as TEXT.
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
                        .HasMaxLength(5)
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

                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    b.Property<string>("DepartureGate")
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_gate");

                    b.Property<string>("DepartureIcao")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_icao");

                    b.Property<string>("DepartureRunway")
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_runway");

                    b.Property<bool>("DirectTakeoff")
                        .HasColumnType("INTEGER")
                        .HasColumnName("direct_takeoff");

                    b.Property<string>("EngineStartStates")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("engine_start_states");

                    b.Property<string>("Features")
                        .HasColumnType("TEXT")
                        .HasColumnName("features");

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

                    // FlightType allows 20 characters here against 5 on Flight, so a pirep can
                    // hold a longer value than a flight.
                    b.Property<string>("FlightType")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_type");

                    // The fuel readings are nullable doubles, so an unset reading stays null
                    // rather than 0.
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

                    // ValueGeneratedOnAdd combined with HasDefaultValue makes EF leave route_leg
                    // out of the INSERT when the property holds null, so the database default
                    // fills it. Any non-null value is written as given.
                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasDefaultValue("");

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

                    // State and PreviousState are stored as plain integers, with no check limiting
                    // which values are allowed.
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

                    // TimeTracker is required TEXT with no length limit and is treated as one
                    // opaque value.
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

                    // PauseLocation is the pirep's only complex property. Its latitude and
                    // longitude sit in the pireps row, and the columns in Up are nullable.
                    b.ComplexProperty<System.Collections.Generic.Dictionary<string, object>>("PauseLocation", "Acars.Models.Client.Pirep.PauseLocation#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_longitude");
                        });

                    // The four indexes that follow mirror the four CreateIndex calls on pireps in
                    // Up, name for name.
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

            // PirepField differs from Field in having a FromFlight flag, a Required flag, a Slug
            // and an int RemoteId. It has only a Pirep parent.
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

                    // The JSON "id" again maps to RemoteId, so the local Id and the remote
                    // identifier stay separate.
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
                        .HasName("pk_pirep_field");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_pirep_field_pirep_id");

                    b.ToTable("pirep_field", (string)null);
                });

            // SimBrief's Id has no ValueGeneratedOnAdd, so the application must set it before
            // saving. EF will not generate it, and a duplicate fails on pk_sim_brief.
            modelBuilder.Entity("Acars.Models.Client.SimBrief", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("id")
                        .HasAnnotation("Relational:JsonPropertyName", "id");

                    // AircraftId is a plain int. No relationship below links it to the Aircraft
                    // entity.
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

                    // This entity-level annotation gives SimBrief the JSON name "simbrief". Like
                    // the property-level JSON names, it does not change the table.
                    b.HasAnnotation("Relational:JsonPropertyName", "simbrief");
                });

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

            // DbVersion sits in a different namespace from the other entities. It maps to the
            // version table and has no relationships.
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

            // The second pass begins here: relationships are declared only now that every entity
            // type above exists. This one is the only required relationship, and its cascade
            // matches the onDelete in Up.
            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Acars")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_acars_pireps_pirep_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    // A null navigation name means Aircraft has no reference back to its flight,
                    // only FlightId. The flight side reaches its aircraft through the Aircraft
                    // collection.
                    b.HasOne("Acars.Models.Client.Flight", null)
                        .WithMany("Aircraft")
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_aircraft_flights_flight_id");
                });

            // Optional relationship with no OnDelete. EF's default for an optional relationship is
            // ClientSetNull, so the database keeps no action, and EF nulls PirepId only on fares
            // it is tracking.
            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fares")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fare_pireps_pirep_id");
                });

            // Field has two independent optional parents. Each HasOne names its own foreign key,
            // so a row can take part in either relationship, both or neither.
            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    b.HasOne("Acars.Models.Client.FlightPlan", null)
                        .WithMany("FlightPlanFields")
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_field_flight_plans_flight_plan_id");

                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_field_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    // WithMany() with no collection name lets many flights share one SimBrief,
                    // with no way back from SimBrief to its flights.
                    b.HasOne("Acars.Models.Client.SimBrief", "SimBrief")
                        .WithMany()
                        .HasForeignKey("SimBriefId")
                        .HasConstraintName("fk_flights_sim_brief_sim_brief_id");

                    // Navigation marks SimBrief as the reference property on Flight that resolves
                    // this relationship.
                    b.Navigation("SimBrief");
                });

            // Log items reach their pirep through the DisplayLogs collection, and LogItem itself
            // has no navigation back.
            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("DisplayLogs")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_log_item_pireps_pirep_id");
                });

            // Each of Pirep's four references is one-way. WithMany() with no name means Aircraft,
            // Airline, Flight and FlightPlan keep no list of their pireps.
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

                    // These calls register the four reference properties on Pirep that resolve the
                    // relationships above.
                    b.Navigation("Aircraft");

                    b.Navigation("Airline");

                    b.Navigation("Flight");

                    b.Navigation("FlightPlan");
                });

            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    // PirepField and Field both point at Pirep but fill different collections,
                    // PirepFields and Fields, so the two kinds of row are never mixed.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("PirepFields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_pirep_field_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    // Violations reach their pirep through the RuleViolations collection. Like the
                    // other optional pirep children, they block a pirep delete under enforced
                    // foreign keys.
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("RuleViolations")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_violation_pireps_pirep_id");
                });

            // The third pass names the collection navigations on the principal side, so the
            // relationships declared above can be loaded from either end.
            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Navigation("Aircraft");
                });

            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    b.Navigation("FlightPlanFields");
                });

            // Pirep exposes six collections, one for each dependent table. Only Acars is deleted
            // along with the pirep.
            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Navigation("Acars");

                    b.Navigation("DisplayLogs");

                    b.Navigation("Fares");

                    b.Navigation("Fields");

                    b.Navigation("PirepFields");

                    b.Navigation("RuleViolations");
                });
#pragma warning restore 612, 618
        }
    }
}
