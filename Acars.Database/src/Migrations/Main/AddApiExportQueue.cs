/*
 * Entity Framework Core migration that adds a SQLite table named api_export_queue: Up creates it
 * and Down removes it again.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Acars.Database.Migrations.Main;

/// <inheritdoc />
public partial class AddApiExportQueue : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // All columns are required; id is an autoincrementing integer primary key, and created_at
        // is stored as TEXT because SQLite has no native date type.
        migrationBuilder.CreateTable(
            name: "api_export_queue",
            columns: table => new
            {
                id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                operation_type = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                payload = table.Column<string>(type: "TEXT", nullable: false),
                remote_id = table.Column<string>(type: "TEXT", maxLength: 36, nullable: false),
                created_at = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => { table.PrimaryKey("pk_api_export_queue", x => x.id); });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Reverses Up by dropping the whole table, which also discards any rows still in it.
        migrationBuilder.DropTable(
            "api_export_queue");
    }
}
