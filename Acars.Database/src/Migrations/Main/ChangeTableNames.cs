/*
 * Renames the fare, field and pirep_field tables to fares, fields and pirep_fields, and renames
 * their index, primary-key and foreign-key names to match the target model built in
 * BuildTargetModel. Up and Down run the same four stages in mirror image: drop the foreign keys,
 * drop the primary keys, rename the tables and then the indexes, and re-add the keys under the new
 * names. Each constraint name contains its table's name, so each constraint is removed and
 * recreated rather than left to follow the rename. Every relationship touched points at pireps or
 * flight_plans, and those two tables keep their names.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Acars.Database.Migrations.Main;

    /// <inheritdoc />
    public partial class ChangeTableNames : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All four foreign keys on the renamed tables are dropped first, because their names
            // carry the old table names. They must be gone before the primary keys and tables they
            // sit on are altered.
            migrationBuilder.DropForeignKey(
                name: "fk_fare_pireps_pirep_id",
                table: "fare");

            migrationBuilder.DropForeignKey(
                name: "fk_field_flight_plans_flight_plan_id",
                table: "field");

            migrationBuilder.DropForeignKey(
                name: "fk_field_pireps_pirep_id",
                table: "field");

            migrationBuilder.DropForeignKey(
                name: "fk_pirep_field_pireps_pirep_id",
                table: "pirep_field");

            // Primary keys are dropped only once no foreign key on these tables remains. They are
            // recreated below as pk_pirep_fields, pk_fields and pk_fares on the same id column.
            migrationBuilder.DropPrimaryKey(
                name: "pk_pirep_field",
                table: "pirep_field");

            migrationBuilder.DropPrimaryKey(
                name: "pk_field",
                table: "field");

            migrationBuilder.DropPrimaryKey(
                name: "pk_fare",
                table: "fare");

            // Tables are renamed before any index, so each RenameIndex below names its table by
            // the new plural name; the old name would point at a table that no longer exists.
            migrationBuilder.RenameTable(
                name: "pirep_field",
                newName: "pirep_fields");

            migrationBuilder.RenameTable(
                name: "field",
                newName: "fields");

            migrationBuilder.RenameTable(
                name: "fare",
                newName: "fares");

            // Only the index names change; the indexed columns stay pirep_id or flight_plan_id,
            // matching the HasDatabaseName values in BuildTargetModel.
            migrationBuilder.RenameIndex(
                name: "ix_pirep_field_pirep_id",
                table: "pirep_fields",
                newName: "ix_pirep_fields_pirep_id");

            migrationBuilder.RenameIndex(
                name: "ix_field_pirep_id",
                table: "fields",
                newName: "ix_fields_pirep_id");

            migrationBuilder.RenameIndex(
                name: "ix_field_flight_plan_id",
                table: "fields",
                newName: "ix_fields_flight_plan_id");

            migrationBuilder.RenameIndex(
                name: "ix_fare_pirep_id",
                table: "fares",
                newName: "ix_fares_pirep_id");

            // Primary keys come back before the foreign keys, so each table is complete when its
            // relationships are re-added.
            migrationBuilder.AddPrimaryKey(
                name: "pk_pirep_fields",
                table: "pirep_fields",
                column: "id");

            migrationBuilder.AddPrimaryKey(
                name: "pk_fields",
                table: "fields",
                column: "id");

            migrationBuilder.AddPrimaryKey(
                name: "pk_fares",
                table: "fares",
                column: "id");

            // NoAction means deleting a pirep does not remove its fares at database level. Compare
            // acars, whose foreign key cascades in the target model and is not touched here.
            migrationBuilder.AddForeignKey(
                name: "fk_fares_pireps_pirep_id",
                table: "fares",
                column: "pirep_id",
                principalTable: "pireps",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            // fields has two optional parents, flight_plans and pireps, each reached through its
            // own nullable column and foreign key.
            migrationBuilder.AddForeignKey(
                name: "fk_fields_flight_plans_flight_plan_id",
                table: "fields",
                column: "flight_plan_id",
                principalTable: "flight_plans",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "fk_fields_pireps_pirep_id",
                table: "fields",
                column: "pirep_id",
                principalTable: "pireps",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "fk_pirep_fields_pireps_pirep_id",
                table: "pirep_fields",
                column: "pirep_id",
                principalTable: "pireps",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down is the exact reverse. It removes the plural-named constraints, renames the
            // tables back to fare, field and pirep_field, and recreates the original singular
            // constraint names, leaving the rows themselves in place.
            migrationBuilder.DropForeignKey(
                name: "fk_fares_pireps_pirep_id",
                table: "fares");

            migrationBuilder.DropForeignKey(
                name: "fk_fields_flight_plans_flight_plan_id",
                table: "fields");

            migrationBuilder.DropForeignKey(
                name: "fk_fields_pireps_pirep_id",
                table: "fields");

            migrationBuilder.DropForeignKey(
                name: "fk_pirep_fields_pireps_pirep_id",
                table: "pirep_fields");

            migrationBuilder.DropPrimaryKey(
                name: "pk_pirep_fields",
                table: "pirep_fields");

            migrationBuilder.DropPrimaryKey(
                name: "pk_fields",
                table: "fields");

            migrationBuilder.DropPrimaryKey(
                name: "pk_fares",
                table: "fares");

            migrationBuilder.RenameTable(
                name: "pirep_fields",
                newName: "pirep_field");

            migrationBuilder.RenameTable(
                name: "fields",
                newName: "field");

            migrationBuilder.RenameTable(
                name: "fares",
                newName: "fare");

            // As in Up, these index renames come after the table renames, so they name the
            // restored singular tables.
            migrationBuilder.RenameIndex(
                name: "ix_pirep_fields_pirep_id",
                table: "pirep_field",
                newName: "ix_pirep_field_pirep_id");

            migrationBuilder.RenameIndex(
                name: "ix_fields_pirep_id",
                table: "field",
                newName: "ix_field_pirep_id");

            migrationBuilder.RenameIndex(
                name: "ix_fields_flight_plan_id",
                table: "field",
                newName: "ix_field_flight_plan_id");

            migrationBuilder.RenameIndex(
                name: "ix_fares_pirep_id",
                table: "fare",
                newName: "ix_fare_pirep_id");

            migrationBuilder.AddPrimaryKey(
                name: "pk_pirep_field",
                table: "pirep_field",
                column: "id");

            migrationBuilder.AddPrimaryKey(
                name: "pk_field",
                table: "field",
                column: "id");

            migrationBuilder.AddPrimaryKey(
                name: "pk_fare",
                table: "fare",
                column: "id");

            // The restored foreign keys keep NoAction, the same delete behaviour Up used, so
            // running Up and then Down changes names only.
            migrationBuilder.AddForeignKey(
                name: "fk_fare_pireps_pirep_id",
                table: "fare",
                column: "pirep_id",
                principalTable: "pireps",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "fk_field_flight_plans_flight_plan_id",
                table: "field",
                column: "flight_plan_id",
                principalTable: "flight_plans",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "fk_field_pireps_pirep_id",
                table: "field",
                column: "pirep_id",
                principalTable: "pireps",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "fk_pirep_field_pireps_pirep_id",
                table: "pirep_field",
                column: "pirep_id",
                principalTable: "pireps",
                principalColumn: "id",
                onDelete: ReferentialAction.NoAction);
        }
    }
