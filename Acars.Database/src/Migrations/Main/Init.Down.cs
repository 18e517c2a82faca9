using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "acars");

            migrationBuilder.DropTable(
                name: "fare");

            migrationBuilder.DropTable(
                name: "field");

            migrationBuilder.DropTable(
                name: "log_item");

            migrationBuilder.DropTable(
                name: "pirep_field");

            migrationBuilder.DropTable(
                name: "version");

            migrationBuilder.DropTable(
                name: "violation");

            migrationBuilder.DropTable(
                name: "pireps");

            migrationBuilder.DropTable(
                name: "aircraft");

            migrationBuilder.DropTable(
                name: "airlines");

            migrationBuilder.DropTable(
                name: "flight_plans");

            migrationBuilder.DropTable(
                name: "flights");

            migrationBuilder.DropTable(
                name: "sim_brief");
        }
    }
}
