using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

#nullable disable

namespace Acars.Database.Migrations.Main;

[DbContext(typeof(MainDbContext))]
[Migration("20240712181918_Init")]
public partial class Init : Migration;
