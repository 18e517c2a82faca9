/*
 * Creates MainDbContext instances for EF Core's factory interface, using the static
 * MainDbContext.DatabasePath when it is set and otherwise the path from the current profile
 * configuration.
 */
using Acars.Configuration.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Acars.Database.Context;

public class MainDbContextFactory : IDbContextFactory<MainDbContext>
{
    private readonly IAppConfig _appConfig;

    public MainDbContextFactory(IAppConfig appConfig)
    {
        _appConfig = appConfig;
    }
    public MainDbContext CreateDbContext()
    {
        string dbPath = MainDbContext.DatabasePath;
        {
            // An empty static path falls back to the profile, so a set static path overrides
            // configuration for every context created here.
            if (string.IsNullOrEmpty(dbPath))
            {
                dbPath = _appConfig.Profile.DatabasePath;
            }
        }

        return new MainDbContext(dbPath);
    }
}
