// Stand-in for Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite (not served): finds the mapping for
// NetTopologySuite geometry CLR types and the SpatiaLite store types.
using Microsoft.EntityFrameworkCore.Storage;
using NetTopologySuite.Geometries;

namespace Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

public class SqliteNetTopologySuiteTypeMappingSourcePlugin : IRelationalTypeMappingSourcePlugin
{
    /// <summary>
    /// Only 2D names map here; the real plugin also accepts Z, M and ZM variants like POINTZ.
    /// </summary>
    private static readonly Dictionary<string, Type> StoreTypes = new(StringComparer.OrdinalIgnoreCase)
    {
        ["GEOMETRY"] = typeof(Geometry),
        ["POINT"] = typeof(Point),
        ["LINESTRING"] = typeof(LineString),
        ["POLYGON"] = typeof(Polygon),
        ["MULTIPOINT"] = typeof(MultiPoint),
        ["MULTILINESTRING"] = typeof(MultiLineString),
        ["MULTIPOLYGON"] = typeof(MultiPolygon),
        ["GEOMETRYCOLLECTION"] = typeof(GeometryCollection),
    };

    public RelationalTypeMapping? FindMapping(in RelationalTypeMappingInfo mappingInfo)
    {
        var clrType = mappingInfo.ClrType;
        var storeTypeName = mappingInfo.StoreTypeNameBase ?? mappingInfo.StoreTypeName;

        if (clrType is not null && !typeof(Geometry).IsAssignableFrom(clrType))
            return null;

        if (storeTypeName is not null)
        {
            if (!StoreTypes.TryGetValue(storeTypeName, out var storeClrType))
                return null;
            clrType ??= storeClrType;
        }
        else if (clrType is not null)
        {
            storeTypeName = StoreTypes.FirstOrDefault(t => t.Value == clrType).Key ?? "GEOMETRY";
        }
        else
        {
            return null;
        }

        return (RelationalTypeMapping)Activator.CreateInstance(
            typeof(SqliteGeometryTypeMapping<>).MakeGenericType(clrType), storeTypeName.ToUpperInvariant())!;
    }
}
