// Stand-in for a SQL Server host, which these machines do not have: the context's registered
// options are replaced with SQLite options, so EF Core's SQLite provider does the work. The start
// applies it only when the setting ConnectionStrings:SqlServerStandIn names a database.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Stubs;

public static class SqlServerStandIn
{
    public static IServiceCollection UseSqlServerStandIn<TContext>(this IServiceCollection services, string connectionString)
        where TContext : DbContext
    {
        services.RemoveAll<DbContextOptions<TContext>>();
        services.AddScoped(_ => new DbContextOptionsBuilder<TContext>().UseSqlite(connectionString).Options);
        return services;
    }
}
