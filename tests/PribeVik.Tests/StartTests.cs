/*
 * Runs the program's entry point against a fresh SQLite file and checks what the start seeds for
 * each tenant. That covers roles, an admin user with a verifiable password and the super-admin
 * role, modules, screens, one permission per role and screen, mail and theme configuration, and
 * every lookup table. Further tests check that a second start adds no row and that a database that
 * cannot be opened gives a non-zero exit code.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.Sqlite;
using PribeVik.Common.Dictionaries;
using PribeVik.Common.Enums;
using PribeVik.Common.Helpers;
using PribeVik.Domain.Common;
using PribeVik.Domain.Iam.Entities;
using PribeVik.Persistence;

namespace PribeVik.Tests;

public class StartTests
{
    /// <summary>
    /// Command-line arguments override configuration: the connection string points at the given
    /// SQLite file, and the SMTP port is set to an unparsable value.
    /// </summary>
    private static Task<int> StartAsync(string database) =>
        Program.Main([$"--ConnectionStrings:SqlServerStandIn=Data Source={database}", "--SmtpSettings:Port=abc"]);

    [Fact]
    public async Task TheStartSeedsEveryTenantWithItsRolesAdminScreensPermissionsMailThemeAndLookups()
    {
        var database = BackEnd.NewDatabase();
        // Exit code 0 means the start completed.
        Assert.Equal(0, await StartAsync(database));

        await using var context = BackEnd.Open(database);
        // Maps tenant code to id; the codes must match the keys of TenantDictionary exactly.
        var tenants = await context.Tenants.ToDictionaryAsync(t => t.TenantCode, t => t.Id);
        Assert.Equal(TenantDictionary.GetTenants().Keys.Order(), tenants.Keys.Order());
        var superAdmin = EnumHelper.DescriptionAttr(RolesEnum.SuperAdmin);
        // Every tenant gets every screen of every module, so this sum is the screen count per
        // tenant.
        var screensPerTenant = ModuleDictionary.GetModules().Sum(m => m.Screens.Count);
        // Reuses IdentityService on the same context for its tenant-scoped lookup by email.
        var identity = new IdentityService(context);

        foreach (var (code, tenantId) in tenants)
        {
            var roles = await context.Roles.Where(r => r.TenantId == tenantId).ToListAsync();
            Assert.Equal(RoleDictionary.GetRoles().Select(r => r.Name).Order(), roles.Select(r => r.Name).Order());

            // UserDictionary is keyed by tenant code and gives that tenant's admin email and plain
            // password.
            var userData = UserDictionary.GetUsers()[code];
            var admin = await identity.FindByEmailAsync(userData.Email, tenantId);
            Assert.NotNull(admin);
            // Checks the stored hash against the plain password instead of comparing strings,
            // because each hash is salted.
            Assert.Equal(PasswordVerificationResult.Success, new PasswordHasher<User>().VerifyHashedPassword(admin, admin.PasswordHash!, userData.Password));
            // SingleAsync also fails if the admin holds more than one role.
            var adminRole = await context.UserRoles.SingleAsync(ur => ur.UserId == admin.Id);
            Assert.Equal(superAdmin, roles.Single(r => r.Id == adminRole.RoleId).Name);

            Assert.Equal(ModuleDictionary.GetModules().Count, await context.Modules.CountAsync(m => m.TenantId == tenantId));
            Assert.Equal(screensPerTenant, await context.Screens.CountAsync(s => s.TenantId == tenantId));
            var permissions = await context.RoleScreenPermissions.Where(p => p.TenantId == tenantId).ToListAsync();
            // One permission per role and screen; for example, 3 roles and 20 screens must give 60
            // rows.
            Assert.Equal(roles.Count * screensPerTenant, permissions.Count);
            foreach (var permission in permissions)
            {
                // The super admin gets all five flags, while every other role may only view.
                var full = roles.Single(r => r.Id == permission.RoleId).Name == superAdmin;
                Assert.True(permission.CanView);
                // Checks create, edit, delete and export in that order against the one expected
                // value.
                Assert.Equal([full, full, full, full], new[] { permission.CanCreate, permission.CanEdit, permission.CanDelete, permission.CanExport });
            }

            var theme = await context.TenantThemeConfigurations.SingleAsync(t => t.TenantId == tenantId);
            // Both theme values are stored as JSON text; only their start and one layout setting
            // are checked.
            Assert.StartsWith("{\"appName\":", theme.AppConfig);
            Assert.Contains("\"navbar\":{\"hidden\":false", theme.LayoutConfig);
        }

        // A user is found only within its own tenant.
        Assert.Null(await identity.FindByEmailAsync(UserDictionary.GetUsers()["PRIBEVIK"].Email, tenants["GREENVALLEY"]));

        // The tenant's own mail settings win; what it leaves unset comes from SmtpSettings, and an
        // unreadable SmtpSettings value from the fixed default.
        var mail = await context.TenantConfigurations.ToDictionaryAsync(c => c.TenantId);
        // One mail configuration per tenant; ToDictionaryAsync would already throw on a second row
        // for the same tenant.
        Assert.Equal(tenants.Count, mail.Count);
        Assert.Equal(("smtp.pribevik.example", 587, "no-reply@pribevik.example"), (mail[tenants["PRIBEVIK"]].SmtpHost, mail[tenants["PRIBEVIK"]].SmtpPort, mail[tenants["PRIBEVIK"]].SmtpUserName));
        Assert.Equal(("smtp.backend.example", 465, "no-reply@backend.example"), (mail[tenants["GREENVALLEY"]].SmtpHost, mail[tenants["GREENVALLEY"]].SmtpPort, mail[tenants["GREENVALLEY"]].SmtpUserName));

        // Each lookup table is paired with the size of its seed dictionary, and every tenant gets
        // a full copy.
        var lookups = new (IQueryable<LookupEntity> Rows, int Count)[]
        {
            (context.VoucherTypes, VoucherTypeDictionary.GetVoucherTypes().Count),
            (context.VoucherStatuses, VoucherStatusDictionary.GetVoucherStatuses().Count),
            (context.PaymentMethods, PaymentMethodDictionary.GetPaymentMethods().Count),
            (context.CustomerTypes, CustomerTypeDictionary.GetCustomerTypes().Count),
            (context.OwnershipRoles, OwnershipRoleDictionary.GetOwnershipRoles().Count),
            (context.PremiumModes, PremiumModeDictionary.GetPremiumModes().Count),
            (context.PlotFileStatuses, PlotFileStatusDictionary.GetPlotFileStatuses().Count),
            (context.BookingStatuses, BookingStatusDictionary.GetBookingStatuses().Count),
            (context.PlotFaceDirections, PlotFaceDirectionDictionary.GetPlotFaceDirections().Count),
            (context.FeatureTypes, FeatureTypeDictionary.GetFeatureTypes().Count),
            (context.PlotUseTypes, PlotUseTypeDictionary.GetPlotUseTypes().Count),
            (context.ContactTypes, ContactTypeSeedDictionary.GetContactTypes().Count),
            (context.AddressTypes, AddressTypeSeedDictionary.GetAddressTypes().Count),
            (context.RelationshipTypes, RelationshipTypeSeedDictionary.GetRelationshipTypes().Count),
            (context.BankAccountTypes, BankAccountTypeDictionary.GetBankAccountTypes().Count),
            (context.PaymentInstrumentMethods, PaymentInstrumentMethodDictionary.GetPaymentInstrumentMethods().Count),
            (context.PaymentClearingStatuses, PaymentClearingStatusDictionary.GetPaymentClearingStatuses().Count),
            (context.PaymentStatuses, PaymentStatusDictionary.GetPaymentStatuses().Count),
            (context.GlAccountTypes, GlAccountTypeDictionary.GetGlAccountTypes().Count),
            (context.GlPeriodStatuses, GlPeriodStatusDictionary.GetGlPeriodStatuses().Count),
            (context.GlJournalSourceTypes, GlJournalSourceTypeDictionary.GetGlJournalSourceTypes().Count),
            (context.GlJournalStatuses, GlJournalStatusDictionary.GetGlJournalStatuses().Count)
        };
        foreach (var (rows, count) in lookups)
        {
            // For example, 2 tenants and 4 seeded entries must give 8 rows.
            Assert.Equal(tenants.Count * count, rows.Count());
        }
    }

    [Fact]
    public async Task ASecondStartAddsNoRow()
    {
        var database = BackEnd.NewDatabase();
        Assert.Equal(0, await StartAsync(database));
        // Snapshot of the row count of each table after the first start; the second start must
        // leave every count equal.
        var first = CountRows(database);
        Assert.Equal(0, await StartAsync(database));
        Assert.Equal(first, CountRows(database));
    }

    [Fact]
    public async Task TheStartFailsWhenItsDatabaseCannotBeOpened()
    {
        // The path lies in a directory that does not exist, so SQLite cannot create the file and
        // the start must exit non-zero.
        Assert.NotEqual(0, await StartAsync(Path.Combine(Path.GetTempPath(), $"missing-{Guid.NewGuid():N}", "backend.db")));
    }

    /// <summary>
    /// Counts the rows of every table listed in sqlite_master, internal ones such as
    /// sqlite_sequence included, keyed by table name.
    /// </summary>
    private static Dictionary<string, long> CountRows(string database)
    {
        using var connection = new SqliteConnection($"Data Source={database}");
        connection.Open();
        var tables = new List<string>();
        using (var list = connection.CreateCommand())
        {
            list.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
            using var reader = list.ExecuteReader();
            while (reader.Read()) tables.Add(reader.GetString(0));
        }

        var counts = new Dictionary<string, long>();
        foreach (var table in tables)
        {
            using var count = connection.CreateCommand();
            // The table names come from the database itself and are double-quoted, so a name with
            // unusual characters still parses.
            count.CommandText = $"SELECT COUNT(*) FROM \"{table}\"";
            // SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
            counts[table] = (long)count.ExecuteScalar()!;
        }

        return counts;
    }
}
