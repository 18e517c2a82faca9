#nullable disable

using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Acars.Database.Migrations.Main;

[DbContext(typeof(MainDbContext))]
[Migration("20241224162807_AddAirportsTable")]

public partial class AddAirportsTable : Migration
{
}
