// Stand-in for Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite (not served): translates the geometry
// methods the queries use into SpatiaLite SQL functions.
using System.Reflection;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using NetTopologySuite.Geometries;

namespace Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

public class SqliteNetTopologySuiteMethodCallTranslatorPlugin(ISqlExpressionFactory sqlExpressionFactory) : IMethodCallTranslatorPlugin
{
    public IEnumerable<IMethodCallTranslator> Translators { get; } = [new SqliteGeometryMethodTranslator(sqlExpressionFactory)];
}

public class SqliteGeometryMethodTranslator(ISqlExpressionFactory sqlExpressionFactory) : IMethodCallTranslator
{
    /// <summary>
    /// Only Contains and Distance map to SQL here, and any other geometry method gets null, while
    /// EF Core's SpatiaLite provider translates many more, such as Intersects.
    /// </summary>
    private static readonly Dictionary<string, string> Functions = new()
    {
        [nameof(Geometry.Contains)] = "Contains",
        [nameof(Geometry.Distance)] = "Distance",
    };

    public SqlExpression? Translate(
        SqlExpression? instance,
        MethodInfo method,
        IReadOnlyList<SqlExpression> arguments,
        IDiagnosticsLogger<DbLoggerCategory.Query> logger)
    {
        if (instance is null || method.DeclaringType is null || !typeof(Geometry).IsAssignableFrom(method.DeclaringType)
            || arguments.Count != 1 || !Functions.TryGetValue(method.Name, out var function))
            return null;

        var typeMapping = ExpressionExtensions.InferTypeMapping(instance, arguments[0]);
        return sqlExpressionFactory.Function(
            function,
            [sqlExpressionFactory.ApplyTypeMapping(instance, typeMapping), sqlExpressionFactory.ApplyTypeMapping(arguments[0], typeMapping)],
            nullable: true,
            argumentsPropagateNullability: [true, true],
            method.ReturnType);
    }
}
