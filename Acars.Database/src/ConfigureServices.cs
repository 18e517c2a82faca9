/*
 * Registers the database layer with dependency injection. Main-database contexts come from a
 * custom factory created anew on each request, and scenery contexts from EF Core's built-in
 * factory. The three repositories are each shared as a single instance.
 */
using Acars.Database.Context;
using Acars.Database.Interfaces;
using Acars.Database.Repositories;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Database;

public static class ConfigureServices
{
    public static void AddAcarsDatabases(this IServiceCollection services)
    {
        services.AddTransient<IDbContextFactory<MainDbContext>, MainDbContextFactory>();
        services.AddDbContextFactory<SceneryDbContext>();
        
        services.AddSingleton<IAirportRepository, AirportRepository>();
        services.AddSingleton<IPirepRepository, PirepRepository>();
        services.AddSingleton<IApiExportQueueRepository, ApiExportQueueRepository>();
    }
}
