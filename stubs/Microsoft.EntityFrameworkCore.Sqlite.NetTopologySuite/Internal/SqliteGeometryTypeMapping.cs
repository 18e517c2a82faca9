// Stand-in for Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite (not served): a geometry column stored as
// a SpatiaLite blob.
using System.Globalization;
using System.Reflection;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

public class SqliteGeometryTypeMapping<TGeometry> : RelationalGeometryTypeMapping<TGeometry, byte[]>
    where TGeometry : Geometry
{
    private static readonly MethodInfo GetBytes
        = typeof(System.Data.Common.DbDataReader).GetRuntimeMethod(nameof(System.Data.Common.DbDataReader.GetFieldValue), [typeof(int)])!
            .MakeGenericMethod(typeof(byte[]));

    public SqliteGeometryTypeMapping(string storeType)
        : base(new GaiaGeometryConverter<TGeometry>(), storeType)
    {
    }

    protected SqliteGeometryTypeMapping(RelationalTypeMappingParameters parameters)
        : base(parameters, new GaiaGeometryConverter<TGeometry>())
    {
    }

    protected override RelationalTypeMapping Clone(RelationalTypeMappingParameters parameters)
        => new SqliteGeometryTypeMapping<TGeometry>(parameters);

    public override MethodInfo GetDataReaderMethod() => GetBytes;

    protected override string GenerateNonNullSqlLiteral(object value)
    {
        var geometry = (Geometry)value;
        return string.Format(CultureInfo.InvariantCulture, "GeomFromText('{0}', {1})", geometry.AsText(), geometry.SRID);
    }

    protected override Type WktReaderType => typeof(WKTReader);

    protected override string AsText(object value) => ((Geometry)value).AsText();

    protected override int GetSrid(object value) => ((Geometry)value).SRID;
}

/// <summary>Converts between NetTopologySuite geometries and SpatiaLite blobs.</summary>
public class GaiaGeometryConverter<TGeometry>() : ValueConverter<TGeometry, byte[]>(
    g => GaiaBlob.Write(g),
    b => (TGeometry)GaiaBlob.Read(b))
    where TGeometry : Geometry;
