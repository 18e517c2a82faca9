/*
 * An Entity Framework Core migration that moves the gate and runways tables from linking to
 * airport by an airport_id column to linking by their icao column, and tags the point and bounds
 * columns of four tables with SQLite SRID 3857. Up drops the old foreign keys, indexes and
 * columns, re-annotates the spatial columns, indexes airport.bounds and adds the new foreign keys.
 * Down runs the same steps in reverse to restore the airport_id links and remove the SRID
 * annotations. In each direction, constraints come off before the columns they depend on, and go
 * back on only after those columns exist.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Main
{
	/// <inheritdoc />
	public partial class ChangeGeometry : Migration
	{
		/// <inheritdoc />
		protected override void Up( MigrationBuilder migrationBuilder )
		{
			// The foreign keys on airport_id are dropped first because they depend on the index
			// and the column that are removed below.
			migrationBuilder.DropForeignKey(
				name: "fk_gate_airport_airport_id",
				table: "gate");

			migrationBuilder.DropForeignKey(
				name: "fk_runways_airport_airport_id",
				table: "runways");

			// Each index is dropped before its column, since an index cannot outlive the column it
			// covers.
			migrationBuilder.DropIndex(
				name: "ix_runways_airport_id",
				table: "runways");

			migrationBuilder.DropIndex(
				name: "ix_gate_airport_id",
				table: "gate");

			// Dropping airport_id discards each row's old link to its airport, and Down cannot
			// recover those values.
			migrationBuilder.DropColumn(
				name: "airport_id",
				table: "runways");

			migrationBuilder.DropColumn(
				name: "airport_id",
				table: "gate");

			// Each AlterColumn keeps the same store type and nullability; the only change is the
			// added Sqlite:Srid annotation of 3857.
			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "runways",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "runways",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			// The helipad table only has its spatial columns annotated and gets no change to its
			// keys.
			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "helipad",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "helipad",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "gate",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "gate",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "airport",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "airport",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.Annotation( "Sqlite:Srid", 3857 );

			// Spatial filters on the airport table's bounds can use this index.
			migrationBuilder.CreateIndex(
				name: "ix_airport_bounds",
				table: "airport",
				column: "bounds");

			// The new links reuse an icao column on gate and runways that this migration does not
			// create, pointing at airport.id. With cascade delete, removing an airport also
			// removes its gates and runways.
			migrationBuilder.AddForeignKey(
				name: "fk_gate_airport_icao",
				table: "gate",
				column: "icao",
				principalTable: "airport",
				principalColumn: "id",
				onDelete: ReferentialAction.Cascade );

			migrationBuilder.AddForeignKey(
				name: "fk_runways_airport_icao",
				table: "runways",
				column: "icao",
				principalTable: "airport",
				principalColumn: "id",
				onDelete: ReferentialAction.Cascade );
		}

		/// <inheritdoc />
		protected override void Down( MigrationBuilder migrationBuilder )
		{
			// Down first drops the icao-based foreign keys and the bounds index, which Up created
			// last.
			migrationBuilder.DropForeignKey(
				name: "fk_gate_airport_icao",
				table: "gate");

			migrationBuilder.DropForeignKey(
				name: "fk_runways_airport_icao",
				table: "runways");

			migrationBuilder.DropIndex(
				name: "ix_airport_bounds",
				table: "airport");

			// OldAnnotation marks the SRID as belonging to the previous state, so Down removes the
			// annotation instead of setting it.
			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "runways",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "runways",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			// airport_id comes back as non-nullable TEXT with a default, so existing rows get a
			// value. It does not restore their original links to airports.
			migrationBuilder.AddColumn<string>(
				name: "airport_id",
				table: "runways",
				type: "TEXT",
				nullable: false,
				defaultValue: "");

			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "helipad",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "helipad",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "gate",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "gate",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AddColumn<string>(
				name: "airport_id",
				table: "gate",
				type: "TEXT",
				nullable: false,
				defaultValue: "");

			migrationBuilder.AlterColumn<Point>(
				name: "point",
				table: "airport",
				type: "POINT",
				nullable: true,
				oldClrType: typeof(Point),
				oldType: "POINT",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			migrationBuilder.AlterColumn<Geometry>(
				name: "bounds",
				table: "airport",
				type: "GEOMETRY",
				nullable: true,
				oldClrType: typeof(Geometry),
				oldType: "GEOMETRY",
				oldNullable: true)
				.OldAnnotation( "Sqlite:Srid", 3857 );

			// The indexes and foreign keys are rebuilt only after both airport_id columns have
			// been added back. This matches the order in which Up removed them.
			migrationBuilder.CreateIndex(
				name: "ix_runways_airport_id",
				table: "runways",
				column: "airport_id");

			migrationBuilder.CreateIndex(
				name: "ix_gate_airport_id",
				table: "gate",
				column: "airport_id");

			// These recreate the original cascade-delete foreign keys from airport_id to
			// airport.id, undoing the first two steps of Up.
			migrationBuilder.AddForeignKey(
				name: "fk_gate_airport_airport_id",
				table: "gate",
				column: "airport_id",
				principalTable: "airport",
				principalColumn: "id",
				onDelete: ReferentialAction.Cascade );

			migrationBuilder.AddForeignKey(
				name: "fk_runways_airport_airport_id",
				table: "runways",
				column: "airport_id",
				principalTable: "airport",
				principalColumn: "id",
				onDelete: ReferentialAction.Cascade );
		}
	}
}
