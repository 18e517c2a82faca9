// Stand-in for Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite (not served): the UseNetTopologySuite() option.
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Sqlite.Infrastructure.Internal;
using Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

namespace Microsoft.EntityFrameworkCore;

public static class SqliteNetTopologySuiteDbContextOptionsBuilderExtensions
{
    /// <summary>
    /// Maps NetTopologySuite geometries to SpatiaLite columns, translates Contains/Distance, and loads
    /// mod_spatialite into every opened connection.
    /// </summary>
    public static SqliteDbContextOptionsBuilder UseNetTopologySuite(this SqliteDbContextOptionsBuilder optionsBuilder)
    {
        var coreOptionsBuilder = ((IRelationalDbContextOptionsBuilderInfrastructure)optionsBuilder).OptionsBuilder;
        var infrastructure = (IDbContextOptionsBuilderInfrastructure)coreOptionsBuilder;

        var sqliteExtension = coreOptionsBuilder.Options.FindExtension<SqliteOptionsExtension>() ?? new SqliteOptionsExtension();
        infrastructure.AddOrUpdateExtension(sqliteExtension.WithLoadSpatialite(true));
        infrastructure.AddOrUpdateExtension(
            coreOptionsBuilder.Options.FindExtension<SqliteNetTopologySuiteOptionsExtension>() ?? new SqliteNetTopologySuiteOptionsExtension());

        return optionsBuilder;
    }
}
