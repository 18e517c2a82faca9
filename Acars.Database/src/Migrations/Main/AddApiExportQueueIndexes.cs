/*
 * Entity Framework Core migration that adds a non-unique index on remote_id in api_export_queue,
 * and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    /// <inheritdoc />
    public partial class AddApiExportQueueIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // CreateIndex defaults to unique: false, so several queue rows may still share one
            // remote_id.
            migrationBuilder.CreateIndex(
                name: "ix_api_export_queue_remote_id",
                table: "api_export_queue",
                column: "remote_id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The name must match the one created in Up, or the rollback cannot find the index.
            migrationBuilder.DropIndex(
                name: "ix_api_export_queue_remote_id",
                table: "api_export_queue");
        }
    }
}
