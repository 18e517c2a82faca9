/*
 * Tightens the scenery database's airports, gates, helipads and runways so their location columns,
 * along with the runways' start, threshold and identifier columns, no longer accept null, then
 * adds a required sim_icao text column to airports. Up declares a zero default for every tightened
 * column and an empty-text default for sim_icao. Down drops sim_icao first and then lifts each NOT
 * NULL rule again without defaults, leaving stored values as they are. Each AlterColumn names the
 * old CLR type, store type and nullability so EF Core can tell that only the null rule and default
 * change.
 */
using System;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

namespace Acars.Database.Migrations.Scenery
{
    /// <summary>
    /// Brings the database to the model the snapshot holds; its target model is the snapshot's.
    /// </summary>
    [DbContext(typeof(SceneryDbContext))]
    [Migration("20260219223920_SimIcaoField")]
    public partial class SimIcaoField : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The runway columns follow one pattern: oldNullable true becomes nullable false with
            // the store type unchanged, so only the null rule and the default differ from before.
            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "start_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "start_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            // runway_id_number stays a byte stored as INTEGER; its default is cast to byte so the
            // boxed default has the column's own CLR type.
            migrationBuilder.AlterColumn<byte>(
                name: "runway_id_number",
                table: "runways",
                type: "INTEGER",
                nullable: false,
                defaultValue: (byte)0,
                oldClrType: typeof(byte),
                oldType: "INTEGER",
                oldNullable: true);

            // Unlike the byte above, the designator is an int column, so its default is a plain
            // int 0.
            migrationBuilder.AlterColumn<int>(
                name: "runway_id_designator",
                table: "runways",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldNullable: true);

            // The runways' general location pair closes out that table before helipads, gates and
            // airports receive the same change.
            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            // Latitude and longitude of exactly 0.0 are valid values, so after this change a zero
            // cannot by value alone be told apart from a row that received the default.
            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "helipads",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "helipads",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            // Gates take the same change; in each table other than runways, only location_latitude
            // and location_longitude are altered.
            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "gates",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "gates",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            // The airports location pair is tightened before sim_icao is added to the same table.
            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "airports",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "airports",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            // sim_icao allows up to eight characters and cannot be null; airport rows already in
            // the table receive the empty default.
            migrationBuilder.AddColumn<string>(
                name: "sim_icao",
                table: "airports",
                type: "TEXT",
                maxLength: 8,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // sim_icao goes first, the reverse of Up where it was added last, and any values
            // written to it are discarded with the column.
            migrationBuilder.DropColumn(
                name: "sim_icao",
                table: "airports");

            // Each reverse AlterColumn sets nullable true and gives no default; the old type
            // matches the new one, so only the null rule changes.
            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "start_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "start_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            // runway_id_number returns to a nullable byte, still stored as INTEGER.
            migrationBuilder.AlterColumn<byte>(
                name: "runway_id_number",
                table: "runways",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(byte),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<int>(
                name: "runway_id_designator",
                table: "runways",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // The remaining reversals walk the tables in the same order Up used: runways,
            // helipads, gates, then airports.
            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "helipads",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "helipads",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "gates",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "gates",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            // Once this step and the next are done, airports is back to a nullable location pair
            // with no sim_icao column.
            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "airports",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "airports",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");
        }

        /// <inheritdoc />
        public override Microsoft.EntityFrameworkCore.Metadata.IModel TargetModel => field ??= new SceneryDbContextModelSnapshot().Model;
    }
}
