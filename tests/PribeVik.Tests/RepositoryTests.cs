/*
 * Exercises the generic repositories against a started back end. The tests cover reads limited to
 * the current user's tenant, the stamping of audit fields and tenant when documents are saved, and
 * the rollback of a relational transaction. SetMockUser takes a user id, then a tenant id, and
 * fixes them for the scope; each test opens its own provider and scope.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using PribeVik.Application.Common.Interfaces;
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Domain.Entities.Cosmos;
using PribeVik.Domain.Entities.Esm;
using PribeVik.Persistence;

namespace PribeVik.Tests;

public class RepositoryTests
{
    [Fact]
    public async Task ReadsJoinTheCurrentTenantWithTheCallersFilter()
    {
        await using var provider = await BackEnd.StartAsync();
        using var scope = provider.CreateScope();
        // User 7 in tenant 1.
        scope.ServiceProvider.GetRequiredService<ICurrentUserService>().SetMockUser(7, 1);
        var voucherTypes = scope.ServiceProvider.GetRequiredService<IRepository<VoucherType>>();

        await voucherTypes.AddAsync(new VoucherType { Name = "Booking" });
        await voucherTypes.AddAsync(new VoucherType { Name = "Installment" });
        // The explicit TenantId 2 is kept, so this row belongs to another tenant and must not come
        // back from tenant 1's reads.
        await voucherTypes.AddAsync(new VoucherType { Name = "Booking", TenantId = 2 });

        // Three rows were added but two are visible, because tenant 2's Booking is filtered out.
        Assert.Equal(["Booking", "Installment"], (await voucherTypes.GetAllAsync()).Select(v => v.Name).Order());
        // The caller's predicate is combined with the tenant filter: two rows are named Booking,
        // but only tenant 1's is returned.
        var booking = Assert.Single(await voucherTypes.GetAllAsync(v => v.Name == "Booking"));
        Assert.Equal(1, booking.TenantId);
    }

    [Fact]
    public async Task TheDocumentStoreStampsCreationModificationAndTenantFromTheCurrentUser()
    {
        await using var provider = await BackEnd.StartAsync();
        using var scope = provider.CreateScope();
        var currentUser = scope.ServiceProvider.GetRequiredService<ICurrentUserService>();
        var notifications = scope.ServiceProvider.GetRequiredService<IRepository<Notification>>();
        var context = scope.ServiceProvider.GetRequiredService<CosmosDbContext>();
        currentUser.SetMockUser(7, 1);

        // Creation time, creator and tenant are stamped; a tenant the caller set is kept.
        var created = await notifications.AddAsync(new Notification());
        Assert.Equal((1L, 7L), (created.TenantId, created.CreatedByUserId));
        Assert.NotEqual(default, created.CreatedDate);
        Assert.Null(created.ModifiedDate);
        var foreign = await notifications.AddAsync(new Notification { TenantId = 2 });
        Assert.Equal(2, foreign.TenantId);
        // The tenant 2 notification is excluded, so only the first id comes back.
        Assert.Equal([created.Id], (await notifications.GetAllAsync()).Select(n => n.Id));

        // A modified document gets its editor and time; creator and tenant stay as first saved.
        currentUser.SetMockUser(9, 3);
        // Marking the entry Modified makes SaveChanges treat it as an update, which is when the
        // modification stamps are applied.
        context.Entry(created).State = EntityState.Modified;
        await context.SaveChangesAsync();
        Assert.Equal((1L, 7L, 9L), (created.TenantId, created.CreatedByUserId, created.ModifiedBy));
        var firstModified = created.ModifiedDate;
        Assert.NotNull(firstModified);

        // Without a user id no user is stamped, though the times still are.
        currentUser.ClearMockUser();
        var anonymous = await notifications.AddAsync(new Notification());
        Assert.Null(anonymous.CreatedByUserId);
        Assert.NotEqual(default, anonymous.CreatedDate);
        context.Entry(created).State = EntityState.Modified;
        await context.SaveChangesAsync();
        // ModifiedBy stays 9, because with no current user the previous editor is not overwritten.
        Assert.Equal(9, created.ModifiedBy);
        // The check is >= rather than > because two saves can fall on the same clock tick.
        Assert.True(created.ModifiedDate >= firstModified);
    }

    [Fact]
    public async Task ARolledBackTransactionLeavesNothing()
    {
        await using var provider = await BackEnd.StartAsync();
        using var scope = provider.CreateScope();
        scope.ServiceProvider.GetRequiredService<ICurrentUserService>().SetMockUser(7, 1);
        var transaction = scope.ServiceProvider.GetRequiredService<ITransactionService>();
        var voucherTypes = scope.ServiceProvider.GetRequiredService<IRepository<VoucherType>>();

        // The transaction begins before the add so that the insert belongs to it.
        await transaction.BeginTransactionAsync();
        await voucherTypes.AddAsync(new VoucherType { Name = "Booking" });
        // Inside the transaction, the same context sees its own uncommitted row.
        Assert.Single(await voucherTypes.GetAllAsync());
        await transaction.RollbackTransactionAsync();

        // After the rollback, the read finds no row.
        Assert.Empty(await voucherTypes.GetAllAsync());
    }
}
