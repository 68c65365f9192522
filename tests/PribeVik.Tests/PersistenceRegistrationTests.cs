/*
 * Collects every IRepository<> service type that AddPersistence registers against empty
 * configuration. It then resolves each one from a started back end and reads all its rows,
 * expecting none in a fresh store. The test also checks that the scope's transaction service is
 * the same ApplicationDbContext instance that the repositories use.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PribeVik.Application.Common.Interfaces;
using PribeVik.Persistence;

namespace PribeVik.Tests;

public class PersistenceRegistrationTests
{
    [Fact]
    public async Task EveryRegisteredRepositoryReadsThroughTheContextThatMapsItsType()
    {
        await using var provider = await BackEnd.StartAsync();
        using var scope = provider.CreateScope();
        var repositoryTypes = new ServiceCollection()
            .AddPersistence(new ConfigurationBuilder().Build())
            .Select(d => d.ServiceType)
            .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IRepository<>))
            .ToList();

        // The count is fixed, so adding or removing a repository registration means changing this
        // number.
        Assert.Equal(74, repositoryTypes.Count);
        foreach (var repositoryType in repositoryTypes)
        {
            // A type that its context does not map fails here: the relational types must be in
            // ApplicationDbContext, the four document types in CosmosDbContext.
            dynamic repository = scope.ServiceProvider.GetRequiredService(repositoryType);
            var rows = await repository.GetAllAsync();
            Assert.Empty(rows);
        }

        // Because both services are one instance, a transaction begun through ITransactionService
        // covers the writes made through that same context.
        Assert.Same(scope.ServiceProvider.GetRequiredService<ApplicationDbContext>(), scope.ServiceProvider.GetRequiredService<ITransactionService>());
    }
}
