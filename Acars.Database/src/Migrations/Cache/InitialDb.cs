/*
 * Builds the SQLite cache schema and removes it again: an airports table, the gates, helipads and
 * runways tables that hang off it, and a standalone version table. Up first turns on spatial
 * metadata, then creates airports before the three child tables, whose foreign keys point at
 * airports.id with cascade delete, and adds the indexes only once every table exists. Down
 * reverses this by dropping the child tables before airports. The Designer half of this partial
 * class holds the matching model, in which each Location, StartLocation, ThresholdLocation and
 * RunwayID complex property becomes the flat column pairs created here.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Cache;

/// <inheritdoc />
public partial class InitialDb : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Asks the SQLite provider to initialise spatial metadata in the database; it runs first
        // because the bounds and point columns below are geometry columns annotated with SRID
        // 3857.
        migrationBuilder.AlterDatabase()
            .Annotation("Sqlite:InitSpatialMetaData", true);

        // Airports is the principal table, so it must be created before gates, helipads and
        // runways, whose foreign keys reference its id. The Location complex property is flattened
        // into the non-nullable location_latitude and location_longitude columns, while point and
        // bounds are separate nullable geometry columns; nothing in the schema ties the two forms
        // of position together.
        migrationBuilder.CreateTable(
            name: "airports",
            columns: table => new
            {
                id = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                iata = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                faa_code = table.Column<string>(type: "TEXT", maxLength: 8, nullable: true),
                name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                country = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                state = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                city = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                scenery_file_path = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                scenery_name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                altitude = table.Column<double>(type: "REAL", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                transition_altitude = table.Column<double>(type: "REAL", nullable: false),
                transition_level = table.Column<double>(type: "REAL", nullable: false),
                is_addon_airport = table.Column<bool>(type: "INTEGER", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                point = table.Column<Point>(type: "POINT", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                location_latitude = table.Column<double>(type: "REAL", nullable: false),
                location_longitude = table.Column<double>(type: "REAL", nullable: false)
            },
            constraints: table =>
            {
                // The key is the text id column of at most 6 characters, not icao or iata; every
                // child row joins on this value.
                table.PrimaryKey("pk_airports", x => x.id);
            });

        // Version has no foreign keys in either direction, so its place in the create order does
        // not matter.
        migrationBuilder.CreateTable(
            name: "version",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                key = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                current_version = table.Column<int>(type: "INTEGER", nullable: false),
                created_on = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // The id auto-increments, and created_on holds a DateTime in a TEXT column.
                table.PrimaryKey("pk_version", x => x.id);
            });

        // Gates are keyed by an auto-incrementing integer id, so one airport can own any number of
        // gates with the same name.
        migrationBuilder.CreateTable(
            name: "gates",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                radius = table.Column<double>(type: "REAL", nullable: false),
                heading_true = table.Column<double>(type: "REAL", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                type = table.Column<int>(type: "INTEGER", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                point = table.Column<Point>(type: "POINT", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                location_latitude = table.Column<double>(type: "REAL", nullable: false),
                location_longitude = table.Column<double>(type: "REAL", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("pk_gates", x => x.id);
                // Despite its name, the icao column is matched against airports.id, not
                // airports.icao, so a gate can only be inserted once an airport with that id
                // exists. Deleting the airport deletes all of its gates.
                table.ForeignKey(
                    name: "fk_gates_airports_icao",
                    column: x => x.icao,
                    principalTable: "airports",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Helipads carry both icao (at most 5 characters) and airport_id; only airport_id is a
        // foreign key. The closed flag is a bool stored as INTEGER.
        migrationBuilder.CreateTable(
            name: "helipads",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                airport_id = table.Column<string>(type: "TEXT", nullable: false),
                width = table.Column<double>(type: "REAL", nullable: false),
                length = table.Column<double>(type: "REAL", nullable: false),
                heading_true = table.Column<double>(type: "REAL", nullable: false),
                altitude_feet = table.Column<double>(type: "REAL", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                surface = table.Column<int>(type: "INTEGER", nullable: false),
                type = table.Column<int>(type: "INTEGER", nullable: false),
                closed = table.Column<bool>(type: "INTEGER", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                point = table.Column<Point>(type: "POINT", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                location_latitude = table.Column<double>(type: "REAL", nullable: false),
                location_longitude = table.Column<double>(type: "REAL", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("pk_helipads", x => x.id);
                // Unlike gates and runways, helipads link to their airport through airport_id;
                // deleting the airport deletes its helipads.
                table.ForeignKey(
                    name: "fk_helipads_airports_airport_id",
                    column: x => x.airport_id,
                    principalTable: "airports",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        // The RunwayID complex property is split into runway_id_designator (int) and
        // runway_id_number (byte), both stored as INTEGER. StartLocation and ThresholdLocation are
        // flattened into their own latitude and longitude pairs next to the plain Location pair,
        // giving three coordinate pairs per runway.
        migrationBuilder.CreateTable(
            name: "runways",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                width = table.Column<double>(type: "REAL", nullable: false),
                length = table.Column<double>(type: "REAL", nullable: false),
                heading_magnetic = table.Column<double>(type: "REAL", nullable: false),
                threshold_offset = table.Column<double>(type: "REAL", nullable: false),
                surface = table.Column<int>(type: "INTEGER", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                closed_for_landing = table.Column<bool>(type: "INTEGER", nullable: false),
                closed_for_takeoff = table.Column<bool>(type: "INTEGER", nullable: false),
                point = table.Column<Point>(type: "POINT", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                    .Annotation("Sqlite:Srid", 3857),
                start_location_latitude = table.Column<double>(type: "REAL", nullable: false),
                start_location_longitude = table.Column<double>(type: "REAL", nullable: false),
                runway_id_designator = table.Column<int>(type: "INTEGER", nullable: false),
                runway_id_number = table.Column<byte>(type: "INTEGER", nullable: false),
                threshold_location_latitude = table.Column<double>(type: "REAL", nullable: false),
                threshold_location_longitude = table.Column<double>(type: "REAL", nullable: false),
                location_latitude = table.Column<double>(type: "REAL", nullable: false),
                location_longitude = table.Column<double>(type: "REAL", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("pk_runways", x => x.id);
                // As with gates, the icao column holds an airports.id value; deleting the airport
                // deletes its runways.
                table.ForeignKey(
                    name: "fk_runways_airports_icao",
                    column: x => x.icao,
                    principalTable: "airports",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Indexes come after every CreateTable so each target table and column already exists. The
        // airports table indexes both bounds and point; ordinary indexes are created here through
        // CreateIndex on these geometry columns.
        migrationBuilder.CreateIndex(
            name: "ix_airports_bounds",
            table: "airports",
            column: "bounds");

        migrationBuilder.CreateIndex(
            name: "ix_airports_point",
            table: "airports",
            column: "point");

        // Indexing the foreign key columns (icao on gates and runways, airport_id on helipads)
        // serves lookups of all children of one airport and the cascade deletes, which must find
        // matching child rows.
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

        // Helipads also index icao even though it is not a foreign key, so lookups by that column
        // do not need a full scan.
        migrationBuilder.CreateIndex(
            name: "ix_helipads_icao",
            table: "helipads",
            column: "icao");

        migrationBuilder.CreateIndex(
            name: "ix_helipads_point",
            table: "helipads",
            column: "point");

        // Runways index icao for the same reason as gates; there is no index on runway bounds,
        // unlike airports.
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
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down drops the child tables first: gates, helipads and runways each reference airports,
        // so dropping airports earlier would leave foreign keys pointing at a missing table.
        migrationBuilder.DropTable(
            name: "gates");

        migrationBuilder.DropTable(
            name: "helipads");

        migrationBuilder.DropTable(
            name: "runways");

        // Version is independent of the other tables and could be dropped at any point in this
        // sequence.
        migrationBuilder.DropTable(
            name: "version");

        // Airports is dropped last, once no remaining table references it.
        migrationBuilder.DropTable(
            name: "airports");
    }
}
