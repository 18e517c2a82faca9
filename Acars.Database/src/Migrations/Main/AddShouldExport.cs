/*
 * Adds a non-null boolean should_export column to the acars table, and removes it when rolled
 * back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Acars.Database.Migrations.Main;

/// <inheritdoc />
public partial class AddShouldExport : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows get false from defaultValue, since a non-null column added to a populated
        // table needs a value for them.
        migrationBuilder.AddColumn<bool>(
            name: "should_export",
            table: "acars",
            type: "INTEGER",
            nullable: false,
            defaultValue: false);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Any stored should_export values are lost.
        migrationBuilder.DropColumn(
            name: "should_export",
            table: "acars");
    }
}
