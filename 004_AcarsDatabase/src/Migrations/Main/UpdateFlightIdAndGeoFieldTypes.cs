namespace Acars.Database.Migrations.Main;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(Context.MainDbContext))]
[Migration("20260211221509_UpdateFlightIdAndGeoFieldTypes")]
public partial class UpdateFlightIdAndGeoFieldTypes : Migration
{
}
