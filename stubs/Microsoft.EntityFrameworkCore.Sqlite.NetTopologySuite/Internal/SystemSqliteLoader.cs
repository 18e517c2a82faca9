// Stand-in for Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite (not served): mod_spatialite links the
// system SQLite, so SQLitePCLRaw's "sqlite3" provider must bind to it; Debian ships it as libsqlite3.so.0
// (the unversioned name comes only with the -dev package).
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

internal static class SystemSqliteLoader
{
    [ModuleInitializer]
    internal static void Register()
        => NativeLibrary.SetDllImportResolver(typeof(SQLitePCL.SQLite3Provider_sqlite3).Assembly, Resolve);

    private static IntPtr Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
    {
        if (libraryName != "sqlite3" || !OperatingSystem.IsLinux())
            return IntPtr.Zero;
        return NativeLibrary.TryLoad("libsqlite3.so", assembly, searchPath, out var handle)
               || NativeLibrary.TryLoad("libsqlite3.so.0", assembly, searchPath, out handle)
            ? handle
            : IntPtr.Zero;
    }
}
