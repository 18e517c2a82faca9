/*
 * Replaces the cached airport data tables in the cache database with a single key-value table. Up
 * drops the three child tables before airports, because each carries a cascading foreign key to
 * airports, then clears the spatial metadata annotation and creates kvps. Down runs the steps in
 * reverse: it drops kvps, puts the annotation back, recreates airports before its children so
 * their foreign keys have a principal table, and builds the indexes last. Down restores the schema
 * only; rows removed by Up are not brought back.
 */
using System;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

namespace Acars.Database.Migrations.Cache
{
    /// <summary>
    /// Brings the database to the model the snapshot holds; its target model is the snapshot's.
    /// </summary>
    [DbContext(typeof(CacheDbContext))]
    [Migration("20241228000000_AddKvps")]
    public partial class AddKvps : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its own indexes and foreign keys, so no separate
            // DropIndex or DropForeignKey steps are needed.
            migrationBuilder.DropTable(
                name: "gates");

            // Helipads reference airports through airport_id, so they must also be gone before
            // airports.
            migrationBuilder.DropTable(
                name: "helipads");

            migrationBuilder.DropTable(
                name: "runways");

            // Only now does no table reference airports.
            migrationBuilder.DropTable(
                name: "airports");

            // OldAnnotation records that Sqlite:InitSpatialMetaData was true before; since no new
            // annotation is given, the setting is removed, and Down sets it again.
            migrationBuilder.AlterDatabase()
                .OldAnnotation("Sqlite:InitSpatialMetaData", true);

            // Each row pairs a name with a text value of at most 255 characters; expiration is the
            // only nullable column and is stored as TEXT.
            migrationBuilder.CreateTable(
                name: "kvps",
                columns: table => new
                {
                    name = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    expiration = table.Column<DateTimeOffset>(type: "TEXT", nullable: true),
                    value = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    // name is the primary key, so each name holds at most one row, and inserting a
                    // name that already exists violates the key instead of adding a second value.
                    table.PrimaryKey("pk_kvps", x => x.name);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removing kvps discards every stored key-value row; nothing carries those values back
            // into the airport tables recreated below.
            migrationBuilder.DropTable(
                name: "kvps");

            // The spatial metadata annotation comes back before any table with GEOMETRY or POINT
            // columns is created.
            migrationBuilder.AlterDatabase()
                .Annotation("Sqlite:InitSpatialMetaData", true);

            // Airports are keyed by a text id of at most six characters. bounds and point are
            // spatial columns tagged with SRID 3857, while location_latitude and
            // location_longitude are nullable plain numbers beside them.
            migrationBuilder.CreateTable(
                name: "airports",
                columns: table => new
                {
                    id = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    altitude = table.Column<double>(type: "REAL", nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    city = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    country = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    faa_code = table.Column<string>(type: "TEXT", maxLength: 8, nullable: true),
                    iata = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                    icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                    is_addon_airport = table.Column<bool>(type: "INTEGER", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    scenery_file_path = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    scenery_name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    state = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    transition_altitude = table.Column<double>(type: "REAL", nullable: false),
                    transition_level = table.Column<double>(type: "REAL", nullable: false),
                    location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    location_longitude = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    // This id is the principal column that the gates, helipads and runways foreign
                    // keys name below.
                    table.PrimaryKey("pk_airports", x => x.id);
                });

            // Gates get an autoincrementing integer id, and their icao column, not an airport_id,
            // is what links them to airports.id.
            migrationBuilder.CreateTable(
                name: "gates",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    heading_true = table.Column<double>(type: "REAL", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    radius = table.Column<double>(type: "REAL", nullable: false),
                    type = table.Column<int>(type: "INTEGER", nullable: false),
                    location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    location_longitude = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_gates", x => x.id);
                    // Cascade means deleting an airport row also deletes its gates, so removing an
                    // airport needs no gate cleanup first.
                    table.ForeignKey(
                        name: "fk_gates_airports_icao",
                        column: x => x.icao,
                        principalTable: "airports",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Helipads carry both icao and airport_id. Only airport_id is the foreign key, while
            // icao gets a plain index of its own.
            migrationBuilder.CreateTable(
                name: "helipads",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    airport_id = table.Column<string>(type: "TEXT", nullable: false),
                    altitude_feet = table.Column<double>(type: "REAL", nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    closed = table.Column<bool>(type: "INTEGER", nullable: false),
                    heading_true = table.Column<double>(type: "REAL", nullable: false),
                    icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    length = table.Column<double>(type: "REAL", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    surface = table.Column<int>(type: "INTEGER", nullable: false),
                    type = table.Column<int>(type: "INTEGER", nullable: false),
                    width = table.Column<double>(type: "REAL", nullable: false),
                    location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    location_longitude = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_helipads", x => x.id);
                    // Deleting an airport cascades to its helipads through airport_id.
                    table.ForeignKey(
                        name: "fk_helipads_airports_airport_id",
                        column: x => x.airport_id,
                        principalTable: "airports",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Runways hold their identifier split into runway_id_number and runway_id_designator,
            // both nullable, plus nullable start and threshold coordinate pairs beside the general
            // location.
            migrationBuilder.CreateTable(
                name: "runways",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    closed_for_landing = table.Column<bool>(type: "INTEGER", nullable: false),
                    closed_for_takeoff = table.Column<bool>(type: "INTEGER", nullable: false),
                    heading_magnetic = table.Column<double>(type: "REAL", nullable: false),
                    length = table.Column<double>(type: "REAL", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 3857),
                    surface = table.Column<int>(type: "INTEGER", nullable: false),
                    threshold_offset = table.Column<double>(type: "REAL", nullable: false),
                    width = table.Column<double>(type: "REAL", nullable: false),
                    location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    location_longitude = table.Column<double>(type: "REAL", nullable: true),
                    runway_id_designator = table.Column<int>(type: "INTEGER", nullable: true),
                    runway_id_number = table.Column<byte>(type: "INTEGER", nullable: true),
                    start_location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    start_location_longitude = table.Column<double>(type: "REAL", nullable: true),
                    threshold_location_latitude = table.Column<double>(type: "REAL", nullable: true),
                    threshold_location_longitude = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_runways", x => x.id);
                    // As with gates, runways link to airports.id by icao, with cascading deletes.
                    table.ForeignKey(
                        name: "fk_runways_airports_icao",
                        column: x => x.icao,
                        principalTable: "airports",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes are created only after every table exists. Airports are indexed on both
            // spatial columns, while the child tables are indexed on point only.
            migrationBuilder.CreateIndex(
                name: "ix_airports_bounds",
                table: "airports",
                column: "bounds");

            migrationBuilder.CreateIndex(
                name: "ix_airports_point",
                table: "airports",
                column: "point");

            // Each foreign key column gets an index, so finding an airport's gates, helipads or
            // runways by its id can use an index instead of reading the whole child table.
            migrationBuilder.CreateIndex(
                name: "ix_gates_icao",
                table: "gates",
                column: "icao");

            migrationBuilder.CreateIndex(
                name: "ix_gates_point",
                table: "gates",
                column: "point");

            migrationBuilder.CreateIndex(
                name: "ix_helipads_airport_id",
                table: "helipads",
                column: "airport_id");

            // Helipads get this second lookup index on icao alongside the foreign key index on
            // airport_id.
            migrationBuilder.CreateIndex(
                name: "ix_helipads_icao",
                table: "helipads",
                column: "icao");

            migrationBuilder.CreateIndex(
                name: "ix_helipads_point",
                table: "helipads",
                column: "point");

            migrationBuilder.CreateIndex(
                name: "ix_runways_icao",
                table: "runways",
                column: "icao");

            migrationBuilder.CreateIndex(
                name: "ix_runways_point",
                table: "runways",
                column: "point");
        }

        /// <inheritdoc />
        public override Microsoft.EntityFrameworkCore.Metadata.IModel TargetModel => field ??= new CacheDbContextModelSnapshot().Model;
    }
}
