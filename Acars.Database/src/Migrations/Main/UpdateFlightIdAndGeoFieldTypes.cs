namespace Acars.Database.Migrations.Main;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(Context.MainDbContext))]
[Migration("20260211221509_UpdateFlightIdAndGeoFieldTypes")]
public partial class UpdateFlightIdAndGeoFieldTypes : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // SQLite has no in-place ALTER COLUMN, so EF Core's SQLite provider applies these changes
        // by rebuilding the affected table and copying its rows across. Once the column is
        // non-nullable, every stored row must hold a number, and 0.0 is the value the default
        // supplies.
        migrationBuilder.AlterColumn<double>(
            name: "threshold_location_longitude",
            table: "runways",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        // Both halves of this point become non-nullable together, so after Up no runway row can
        // hold one coordinate without the other. A 0.0 from the default looks the same as a real
        // point on the equator or prime meridian. Nothing here records which rows were filled.
        migrationBuilder.AlterColumn<double>(
            name: "threshold_location_latitude",
            table: "runways",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        // The start pair follows the same rule as the threshold pair.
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

        // The CLR type is byte, so values read back must fit 0 to 255, even though SQLite INTEGER
        // can store wider numbers. The default is written as (byte)0 so that its type matches the
        // column's CLR type.
        migrationBuilder.AlterColumn<byte>(
            name: "runway_id_number",
            table: "runways",
            type: "INTEGER",
            nullable: false,
            defaultValue: (byte)0,
            oldClrType: typeof(byte),
            oldType: "INTEGER",
            oldNullable: true);

        // The designator is an int, with 0 as the default for a value the column can no longer
        // leave null.
        migrationBuilder.AlterColumn<int>(
            name: "runway_id_designator",
            table: "runways",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0,
            oldClrType: typeof(int),
            oldType: "INTEGER",
            oldNullable: true);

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

        // After this step, a pirep must carry both pause coordinates. Rows that had none are left
        // with the 0.0 default.
        migrationBuilder.AlterColumn<double>(
            name: "pause_location_longitude",
            table: "pireps",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "pause_location_latitude",
            table: "pireps",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "location_longitude",
            table: "helipad",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "location_latitude",
            table: "helipad",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "location_longitude",
            table: "gate",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "location_latitude",
            table: "gate",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        // The tod and toc pairs follow the same rule: both become non-nullable, with 0.0 as the
        // default.
        migrationBuilder.AlterColumn<double>(
            name: "tod_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "tod_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "toc_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "toc_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        // flight_id goes the opposite way. Up relaxes it to nullable, so existing ids are kept and
        // new flight plans may omit one. SQLite does not enforce a TEXT length, so the 100 limit
        // lives in the model, not in the database.
        migrationBuilder.AlterColumn<string>(
            name: "flight_id",
            table: "flight_plans",
            type: "TEXT",
            maxLength: 100,
            nullable: true,
            oldClrType: typeof(string),
            oldType: "TEXT",
            oldMaxLength: 100);

        // The departure and arrival pairs become non-nullable like the other coordinates.
        migrationBuilder.AlterColumn<double>(
            name: "departure_coords_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "departure_coords_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "arrival_coords_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "arrival_coords_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        // airport is the main context's table. The scenery context keeps its own airports table,
        // and this migration does not touch it.
        migrationBuilder.AlterColumn<double>(
            name: "location_longitude",
            table: "airport",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "location_latitude",
            table: "airport",
            type: "REAL",
            nullable: false,
            defaultValue: 0.0,
            oldClrType: typeof(double),
            oldType: "REAL",
            oldNullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down only relaxes nullability and writes no values. Zeros that Up's default placed in
        // rows that were null stay 0.0; they do not return to null. No default is given because a
        // nullable column accepts a missing value.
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

        // The byte column is relaxed the same way, and its stored values remain as they are.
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
            name: "pause_location_longitude",
            table: "pireps",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "pause_location_latitude",
            table: "pireps",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "location_longitude",
            table: "helipad",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "location_latitude",
            table: "helipad",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "location_longitude",
            table: "gate",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "location_latitude",
            table: "gate",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "tod_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "tod_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "toc_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "toc_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        // Making flight_id non-nullable again needs a default for rows holding null, and those
        // rows receive the empty default. After Down, a plan that had no id can no longer be told
        // apart from one with an empty id. oldNullable states the column's starting state for the
        // rebuild.
        migrationBuilder.AlterColumn<string>(
            name: "flight_id",
            table: "flight_plans",
            type: "TEXT",
            maxLength: 100,
            nullable: false,
            defaultValue: "",
            oldClrType: typeof(string),
            oldType: "TEXT",
            oldMaxLength: 100,
            oldNullable: true);

        migrationBuilder.AlterColumn<double>(
            name: "departure_coords_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "departure_coords_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "arrival_coords_longitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "arrival_coords_latitude",
            table: "flight_plans",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        // This is the last reversal. After it, every coordinate column in the main context accepts
        // null again.
        migrationBuilder.AlterColumn<double>(
            name: "location_longitude",
            table: "airport",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");

        migrationBuilder.AlterColumn<double>(
            name: "location_latitude",
            table: "airport",
            type: "REAL",
            nullable: true,
            oldClrType: typeof(double),
            oldType: "REAL");
    }
}
