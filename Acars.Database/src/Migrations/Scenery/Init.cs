/*
 * Builds the scenery SQLite schema from nothing and removes it again. Up first turns on spatial
 * metadata, then creates the airports and version tables, then the gates, helipads and runways
 * tables, each with a cascading foreign key to airports.id, and last adds the indexes. Gates and
 * runways point at airports through their icao column, while helipads use a separate airport_id
 * column. Down drops the child tables before airports, the table they depend on.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Scenery
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Sqlite:InitSpatialMetaData annotation makes the SpatiaLite spatial metadata
            // tables get set up. The GEOMETRY and POINT columns with SRID 4326 that follow depend
            // on it, so this step has to stay ahead of every CreateTable.
            migrationBuilder.AlterDatabase()
                .Annotation("Sqlite:InitSpatialMetaData", true);

            // The string id of at most 6 characters is the principal key for all three child
            // tables. The complex Location value is stored flat as location_latitude and
            // location_longitude. The separate point and bounds geometries are nullable and use
            // SRID 4326, which is WGS 84 longitude and latitude.
            migrationBuilder.CreateTable(
                name: "airports",
                columns: table => new
                {
                    id = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    icao = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    iata = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    faa_code = table.Column<string>(type: "TEXT", maxLength: 6, nullable: true),
                    name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    country = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    state = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    city = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    scenery_file_path = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    scenery_name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    altitude = table.Column<double>(type: "REAL", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    transition_level = table.Column<double>(type: "REAL", nullable: false),
                    transition_altitude = table.Column<double>(type: "REAL", nullable: false),
                    is_addon_airport = table.Column<bool>(type: "INTEGER", nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    location_latitude = table.Column<double>(type: "REAL", nullable: false),
                    location_longitude = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    // Child rows match this key by value. For example, a gate or runway whose icao
                    // is "ABCD" needs an airports row whose id is "ABCD", and a helipad needs that
                    // value in airport_id.
                    table.PrimaryKey("pk_airports", x => x.id);
                });

            // The version table stands alone and has no foreign keys. key holds at most 15
            // characters and is required. created_on is a DateTime kept in a TEXT column, since
            // SQLite has no native date type.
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
                    table.PrimaryKey("pk_version", x => x.id);
                });

            // The gates table is created after airports, the table its foreign key names. Its icao
            // column has the same 6-character limit as airports.id, so any airport id can fit in
            // it.
            migrationBuilder.CreateTable(
                name: "gates",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    icao = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    heading_true = table.Column<double>(type: "REAL", nullable: false),
                    radius = table.Column<double>(type: "REAL", nullable: false),
                    type = table.Column<int>(type: "INTEGER", nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    location_latitude = table.Column<double>(type: "REAL", nullable: false),
                    location_longitude = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_gates", x => x.id);
                    // This foreign key ties gates.icao to airports.id with cascade. Deleting an
                    // airport row also deletes every gate whose icao holds that id, and inserting
                    // a gate fails if no airport has that id.
                    table.ForeignKey(
                        name: "fk_gates_airports_icao",
                        column: x => x.icao,
                        principalTable: "airports",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Helipads carry two airport-related columns. airport_id is required and has no length
            // limit, and it is the only foreign key here. icao is limited to 5 characters and is
            // just indexed, so nothing in the schema forces the two to agree.
            migrationBuilder.CreateTable(
                name: "helipads",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    icao = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    airport_id = table.Column<string>(type: "TEXT", nullable: false),
                    length = table.Column<double>(type: "REAL", nullable: false),
                    width = table.Column<double>(type: "REAL", nullable: false),
                    heading_true = table.Column<double>(type: "REAL", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    altitude_feet = table.Column<double>(type: "REAL", nullable: false),
                    type = table.Column<int>(type: "INTEGER", nullable: false),
                    surface = table.Column<int>(type: "INTEGER", nullable: false),
                    closed = table.Column<bool>(type: "INTEGER", nullable: false),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    location_latitude = table.Column<double>(type: "REAL", nullable: false),
                    location_longitude = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_helipads", x => x.id);
                    // Cascade runs through airport_id, not icao. Deleting an airport removes the
                    // helipads whose airport_id matches its id, whatever their icao says.
                    table.ForeignKey(
                        name: "fk_helipads_airports_airport_id",
                        column: x => x.airport_id,
                        principalTable: "airports",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Runways flatten four complex values into columns. These are location, runway_id
            // (designator as an int, number as a byte, both stored as INTEGER), start_location and
            // threshold_location. Each latitude and longitude pair is required, while point and
            // bounds stay nullable.
            migrationBuilder.CreateTable(
                name: "runways",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    icao = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    length = table.Column<double>(type: "REAL", nullable: false),
                    heading_magnetic = table.Column<double>(type: "REAL", nullable: false),
                    mag_var = table.Column<double>(type: "REAL", nullable: false),
                    threshold_offset = table.Column<double>(type: "REAL", nullable: false),
                    surface = table.Column<int>(type: "INTEGER", nullable: false),
                    width = table.Column<double>(type: "REAL", nullable: false),
                    closed_for_takeoff = table.Column<bool>(type: "INTEGER", nullable: false),
                    closed_for_landing = table.Column<bool>(type: "INTEGER", nullable: false),
                    point = table.Column<Point>(type: "POINT", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    bounds = table.Column<Geometry>(type: "GEOMETRY", nullable: true)
                        .Annotation("Sqlite:Srid", 4326),
                    location_latitude = table.Column<double>(type: "REAL", nullable: false),
                    location_longitude = table.Column<double>(type: "REAL", nullable: false),
                    runway_id_designator = table.Column<int>(type: "INTEGER", nullable: false),
                    runway_id_number = table.Column<byte>(type: "INTEGER", nullable: false),
                    start_location_latitude = table.Column<double>(type: "REAL", nullable: false),
                    start_location_longitude = table.Column<double>(type: "REAL", nullable: false),
                    threshold_location_latitude = table.Column<double>(type: "REAL", nullable: false),
                    threshold_location_longitude = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_runways", x => x.id);
                    // Like gates, runways reference airports.id through their icao column, so a
                    // runway disappears along with the airport whose id equals its icao.
                    table.ForeignKey(
                        name: "fk_runways_airports_icao",
                        column: x => x.icao,
                        principalTable: "airports",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // All indexes are created once every table exists. The two airports indexes cover the
            // bounds and point geometry columns.
            migrationBuilder.CreateIndex(
                name: "ix_airports_bounds",
                table: "airports",
                column: "bounds");

            migrationBuilder.CreateIndex(
                name: "ix_airports_point",
                table: "airports",
                column: "point");

            // Indexing the foreign key column lets cascade deletes and lookups of an airport's
            // gates find the rows by icao.
            migrationBuilder.CreateIndex(
                name: "ix_gates_icao",
                table: "gates",
                column: "icao");

            migrationBuilder.CreateIndex(
                name: "ix_gates_point",
                table: "gates",
                column: "point");

            // This index covers helipads' foreign key column. The icao index below is separate,
            // because icao takes no part in the relation.
            migrationBuilder.CreateIndex(
                name: "ix_helipads_airport_id",
                table: "helipads",
                column: "airport_id");

            migrationBuilder.CreateIndex(
                name: "ix_helipads_icao",
                table: "helipads",
                column: "icao");

            // Each child table also gets an index on its point column, matching the point index on
            // airports.
            migrationBuilder.CreateIndex(
                name: "ix_helipads_point",
                table: "helipads",
                column: "point");

            // This covers the runways foreign key column, in the same way as ix_gates_icao does
            // for gates.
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
            // Down drops the three tables that hold foreign keys to airports before airports
            // itself, so no child table is left referencing a missing parent during rollback.
            migrationBuilder.DropTable(
                name: "gates");

            migrationBuilder.DropTable(
                name: "helipads");

            migrationBuilder.DropTable(
                name: "runways");

            // version has no relations, so its place in the drop order does not matter.
            migrationBuilder.DropTable(
                name: "version");

            // airports goes last because gates, helipads and runways all referenced its id column.
            migrationBuilder.DropTable(
                name: "airports");
        }
    }
}
