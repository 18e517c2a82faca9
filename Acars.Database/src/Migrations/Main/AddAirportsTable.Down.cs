using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using NetTopologySuite.Geometries;
using UnitsNet;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    public partial class AddAirportsTable : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "fk_pireps_airport_arrival_airport_id",
                table: "pireps");

            migrationBuilder.DropForeignKey(
                name: "fk_pireps_airport_departure_airport_id",
                table: "pireps");

            migrationBuilder.DropTable(
                name: "gate");

            migrationBuilder.DropTable(
                name: "helipad");

            migrationBuilder.DropTable(
                name: "runways");

            migrationBuilder.DropTable(
                name: "airport");

            migrationBuilder.DropIndex(
                name: "ix_pireps_arrival_airport_id",
                table: "pireps");

            migrationBuilder.DropIndex(
                name: "ix_pireps_departure_airport_id",
                table: "pireps");

            migrationBuilder.DropColumn(
                name: "arrival_airport_id",
                table: "pireps");

            migrationBuilder.DropColumn(
                name: "departure_airport_id",
                table: "pireps");

            migrationBuilder.AlterDatabase()
                .OldAnnotation("Sqlite:InitSpatialMetaData", true);
        }
    }
}
