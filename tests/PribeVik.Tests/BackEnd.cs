using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PribeVik.Persistence;

namespace PribeVik.Tests;

/// <summary>
/// The back end as the start wires it, on the stand-ins: a fresh SQLite file for the relational
/// store and a fresh in-memory document store.
/// </summary>
internal static class BackEnd
{
    public static string NewDatabase() => Path.Combine(Path.GetTempPath(), $"backend-{Guid.NewGuid():N}.db");

    public static async Task<ServiceProvider> StartAsync()
    {
        var database = NewDatabase();
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["ConnectionStrings:DefaultConnection"] = "Server=localhost;Database=PribeVik",
                ["ConnectionStrings:SqlServerStandIn"] = $"Data Source={database}",
                ["CosmosDb:DatabaseName"] = database
            })
            .Build();
        var provider = new ServiceCollection().AddBackEnd(configuration).BuildServiceProvider();
        using var scope = provider.CreateScope();
        await scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.EnsureCreatedAsync();
        return provider;
    }

    /// <summary>
    /// A context over a database that the start has written, to read what it holds.
    /// </summary>
    public static ApplicationDbContext Open(string database) =>
        new(new DbContextOptionsBuilder<ApplicationDbContext>().UseSqlite($"Data Source={database}").Options, new CurrentUserService());
}
