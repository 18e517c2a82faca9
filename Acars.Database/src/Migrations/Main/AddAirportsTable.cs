#nullable disable

using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Main;

[DbContext(typeof(MainDbContext))]
[Migration("20241224162807_AddAirportsTable")]

public partial class AddAirportsTable : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The GEOMETRY and POINT columns created below depend on SpatiaLite's spatial metadata
        // tables, and this annotation sets them up. It has to come before any table with a spatial
        // column, and the connection must have SpatiaLite loaded when the migration runs.
        migrationBuilder.AlterDatabase()
            .Annotation("Sqlite:InitSpatialMetaData", true);

        // Both airport references are added as nullable TEXT because pireps may already hold rows.
        // Every existing report gets null here, and null also satisfies the foreign keys added at
        // the end of this method.
        migrationBuilder.AddColumn<string>(
            name: "arrival_airport_id",
            table: "pireps",
            type: "TEXT",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "departure_airport_id",
            table: "pireps",
            type: "TEXT",
            nullable: true);

        // The airport key is TEXT of up to 6 characters with no generated value, so the caller
        // supplies it. gate, helipad and runways key their airport_id on it, and pireps points at
        // it from both new columns.
        migrationBuilder.CreateTable(
            name: "airport",
            columns: table => new
            {
                id = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                altitude = table.Column<double>(type: "REAL", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true),
                city = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                country = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                faa_code = table.Column<string>(type: "TEXT", maxLength: 8, nullable: true),
                iata = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                is_addon_airport = table.Column<bool>(type: "INTEGER", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                point = table.Column<Point>(type: "POINT", nullable: true),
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
                table.PrimaryKey("pk_airport", x => x.id);
            });

        // Gates, helipads and runways cascade on delete from their airport. Removing an airport
        // row also removes all three kinds of child rows in the database, whether or not they were
        // loaded.
        migrationBuilder.CreateTable(
            name: "gate",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                airport_id = table.Column<string>(type: "TEXT", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true),
                heading_true = table.Column<double>(type: "REAL", nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                point = table.Column<Point>(type: "POINT", nullable: true),
                radius = table.Column<double>(type: "REAL", nullable: false),
                type = table.Column<int>(type: "INTEGER", nullable: false),
                location_latitude = table.Column<double>(type: "REAL", nullable: true),
                location_longitude = table.Column<double>(type: "REAL", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("pk_gate", x => x.id);
                table.ForeignKey(
                    name: "fk_gate_airport_airport_id",
                    column: x => x.airport_id,
                    principalTable: "airport",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "helipad",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                airport_id = table.Column<string>(type: "TEXT", nullable: false),
                altitude_feet = table.Column<double>(type: "REAL", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true),
                closed = table.Column<bool>(type: "INTEGER", nullable: false),
                heading_true = table.Column<double>(type: "REAL", nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                length = table.Column<double>(type: "REAL", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                point = table.Column<Point>(type: "POINT", nullable: true),
                surface = table.Column<int>(type: "INTEGER", nullable: false),
                type = table.Column<int>(type: "INTEGER", nullable: false),
                width = table.Column<double>(type: "REAL", nullable: false),
                location_latitude = table.Column<double>(type: "REAL", nullable: true),
                location_longitude = table.Column<double>(type: "REAL", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("pk_helipad", x => x.id);
                table.ForeignKey(
                    name: "fk_helipad_airport_airport_id",
                    column: x => x.airport_id,
                    principalTable: "airport",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        // This table name is plural, while airport, gate and helipad are singular. The model maps
        // each name exactly, so renaming any of them needs a matching migration.
        migrationBuilder.CreateTable(
            name: "runways",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                airport_id = table.Column<string>(type: "TEXT", nullable: false),
                bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true),
                closed_for_landing = table.Column<bool>(type: "INTEGER", nullable: false),
                closed_for_takeoff = table.Column<bool>(type: "INTEGER", nullable: false),
                heading_magnetic = table.Column<double>(type: "REAL", nullable: false),
                icao = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                length = table.Column<double>(type: "REAL", nullable: false),
                mag_var = table.Column<double>(type: "REAL", nullable: false),
                point = table.Column<Point>(type: "POINT", nullable: true),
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
                table.ForeignKey(
                    name: "fk_runways_airport_airport_id",
                    column: x => x.airport_id,
                    principalTable: "airport",
                    principalColumn: "id",
                    onDelete: ReferentialAction.Cascade);
            });

        // SQLite does not index foreign key columns on its own. Without these indexes, finding
        // reports by airport, or checking references when an airport is deleted, scans the whole
        // table.
        migrationBuilder.CreateIndex(
            name: "ix_pireps_arrival_airport_id",
            table: "pireps",
            column: "arrival_airport_id");

        migrationBuilder.CreateIndex(
            name: "ix_pireps_departure_airport_id",
            table: "pireps",
            column: "departure_airport_id");

        // This is an ordinary index on the point column, created the same way as the others. It is
        // not a SpatiaLite spatial index.
        migrationBuilder.CreateIndex(
            name: "ix_airport_point",
            table: "airport",
            column: "point");

        migrationBuilder.CreateIndex(
            name: "ix_gate_airport_id",
            table: "gate",
            column: "airport_id");

        // icao is indexed apart from airport_id, so a lookup by code does not have to go through
        // the airport row.
        migrationBuilder.CreateIndex(
            name: "ix_gate_icao",
            table: "gate",
            column: "icao");

        migrationBuilder.CreateIndex(
            name: "ix_gate_point",
            table: "gate",
            column: "point");

        migrationBuilder.CreateIndex(
            name: "ix_helipad_airport_id",
            table: "helipad",
            column: "airport_id");

        migrationBuilder.CreateIndex(
            name: "ix_helipad_icao",
            table: "helipad",
            column: "icao");

        migrationBuilder.CreateIndex(
            name: "ix_helipad_point",
            table: "helipad",
            column: "point");

        migrationBuilder.CreateIndex(
            name: "ix_runways_airport_id",
            table: "runways",
            column: "airport_id");

        migrationBuilder.CreateIndex(
            name: "ix_runways_icao",
            table: "runways",
            column: "icao");

        migrationBuilder.CreateIndex(
            name: "ix_runways_point",
            table: "runways",
            column: "point");

        // These constraints come last so that airport already exists. SQLite cannot add a
        // constraint to an existing table, so the provider applies them by rebuilding pireps and
        // copying its rows. No onDelete is given, so an airport that a report still references
        // cannot be deleted while foreign keys are enforced.
        migrationBuilder.AddForeignKey(
            name: "fk_pireps_airport_arrival_airport_id",
            table: "pireps",
            column: "arrival_airport_id",
            principalTable: "airport",
            principalColumn: "id");

        migrationBuilder.AddForeignKey(
            name: "fk_pireps_airport_departure_airport_id",
            table: "pireps",
            column: "departure_airport_id",
            principalTable: "airport",
            principalColumn: "id");
    }
}
