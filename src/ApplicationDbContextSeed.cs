/*
 * Seeds a multi-tenant database: for every tenant in TenantDictionary it creates or finds the
 * tenant row, its roles and an admin user, then its modules and screens, role-screen permissions,
 * SMTP and theme settings, and two groups of per-tenant lookup lists. SeedDataAsync is the only
 * public method and runs the private helpers in a fixed order, because later steps read rows that
 * earlier ones wrote: the admin needs the SuperAdmin role, and permissions need both roles and
 * screens. The shared state is a mock current user on ICurrentUserService. It starts at user 1,
 * tenant 1, is switched to the real tenant and admin IDs once they exist, and is cleared in a
 * finally block. The helpers look up existing rows before inserting, so a second run skips
 * tenants, roles, users, settings and lookup values that are already present.
 */
using System.Text.Json;
using PribeVik.Common.Dictionaries;
using PribeVik.Common.Enums;
using PribeVik.Common.Helpers;
using PribeVik.Domain.Entities.Crm;
using PribeVik.Domain.Entities.Esm;
using PribeVik.Domain.Entities.Fms;
using PribeVik.Domain.Ten.Entities;
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Application.Ten.Interfaces;
using PribeVik.Application.Iam.Services.Roles.Dto;
using PribeVik.Application.Ten.Services.Dtos;
using PribeVik.Domain.Iam.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace PribeVik.Persistence;

/// <summary>
/// Holds no fields, so everything passed between steps travels through method parameters, the
/// shared ApplicationDbContext and the mock user on ICurrentUserService.
/// </summary>
public static class ApplicationDbContextSeed
{
    /// <summary>
    /// All collaborators come in as parameters, and the same context instance is handed to every
    /// helper. Each helper calls SaveChangesAsync itself, so work is committed step by step, not as
    /// one unit. If a step throws partway through, earlier tenants and earlier steps for the
    /// current tenant stay saved. A rerun then resumes by skipping whatever already exists.
    /// </summary>
    public static async Task SeedDataAsync(ApplicationDbContext context, IConfiguration configuration, ICurrentUserService currentUserService, IIdentityService identityService, ITenantConfigurationService tenantConfigurationService, IRoleScreenPermissionService roleScreenPermissionService)
    {
        Console.WriteLine("Seeding Started");

        // Set mock user for seeding operation (TenantId will be set after tenant is created)
        currentUserService.SetMockUser(userId: 1, tenantId: 1);

        // The finally below clears the mock user whether the loop finishes or throws.
        // SeedRoleScreenPermissionsAsync rethrows its errors, so after such a failure this cleanup
        // is the last thing that runs.
        try
        {
            // Tenants are handled one after another. The dictionary key, tenantCode, is passed on
            // to SeedAdminAsync to find that tenant's admin data. An exception for one tenant
            // stops every tenant after it.
            var tenants = TenantDictionary.GetTenants();

            foreach (var (tenantCode, tenantData) in tenants)
            {
                Console.WriteLine($"Processing tenant: {tenantData.Name} ({tenantCode})");

                // Returns either the newly created ID or the ID of an existing tenant that matched
                // by code or domain. Every call below is keyed to this value.
                var tenantId = await AddTenantAsync(context, tenantData, currentUserService);
                // Roles must exist before SeedAdminAsync runs, because it looks up the SuperAdmin
                // role by name to assign it to the new admin.
                await AddRolesAsync(identityService, tenantId);
                // Can be 0: when UserDictionary has no entry for this code, when user creation
                // fails, when the user cannot be read back, or when the SuperAdmin role is
                // missing. The loop continues in each of these cases, and the mock user below is
                // then set with user ID 0.
                var userId = await SeedAdminAsync(identityService, tenantId, tenantCode);

                // Update mock user with actual tenant and user ID after creation
                currentUserService.SetMockUser(userId: userId, tenantId: tenantId);

                // Placed before the permission step, which reads this tenant's active screens and
                // skips all permission seeding when it finds none.
                await tenantConfigurationService.SeedModulesAndScreens(tenantId);

                // Runs under the updated mock user, not the initial user 1, tenant 1. Its rows are
                // created through IRoleScreenPermissionService rather than added to the context
                // here.
                await SeedRoleScreenPermissionsAsync(roleScreenPermissionService, identityService, context, tenantId);
                // SMTP fields take the tenant's own values first, then the SmtpSettings
                // configuration section, then built-in defaults.
                await SeedTenantConfigurationAsync(context, tenantId, tenantData, configuration);
                // Both groups write only rows tagged with tenantId and depend on nothing created
                // by the identity steps above.
                await SeedDictionaryDataAsync(context, tenantId);
                await SeedFmsLookupsAsync(context, tenantId);
            }

            Console.WriteLine("Seeding Completed");
        }
        finally
        {
            // Clear mock user after seeding is complete
            currentUserService.ClearMockUser();
        }
    }

    /// <summary>
    /// Creates the tenant's admin from UserDictionary and gives it the SuperAdmin role, returning
    /// the user's ID. If a user with that email is found for the tenant, its ID is returned as is,
    /// and its password and roles are not checked. Every failure path returns 0 rather than
    /// throwing. In the missing-role case the user has already been saved without the role, and a
    /// rerun then returns that user's ID through the early exit.
    /// </summary>
    private static async Task<long> SeedAdminAsync(IIdentityService identityService, long tenantId, string tenantCode)
    {
        Console.WriteLine($"Seeding Admin for Tenant ID: {tenantId}");

        // The lookup key is the tenant code, so a tenant listed in TenantDictionary with no
        // matching UserDictionary entry gets no admin and no exception.
        if (!UserDictionary.GetUsers().TryGetValue(tenantCode, out var userData))
        {
            Console.WriteLine($"No user data found for tenant code: {tenantCode}. Skipping admin seed.");
            return 0; // No user seeded, return 0
        }

        // Check if admin user already exists for this tenant
        var existingAdmin = await identityService.FindByEmailAsync(userData.Email, tenantId);
        // A found user short-circuits everything below, including role assignment.
        if (existingAdmin != null)
        {
            Console.WriteLine($"Admin user '{userData.Email}' already exists for Tenant ID: {tenantId}. Skipping.");
            return existingAdmin.Id; // Return existing user ID
        }

        // UserName is the email itself, and both normalized fields are its upper-invariant form;
        // for example "Ab.c" becomes "AB.C". EmailConfirmed is set true up front, and a fresh GUID
        // string fills SecurityStamp. The password is not set on this object; it is passed to
        // CreateUserAsync separately.
        var user = new User
        {
            Email = userData.Email,
            UserName = userData.Email,
            NormalizedEmail = userData.Email.ToUpperInvariant(),
            NormalizedUserName = userData.Email.ToUpperInvariant(),
            FirstName = userData.FirstName,
            LastName = userData.LastName,
            EmailConfirmed = true,
            SecurityStamp = Guid.NewGuid().ToString(),
            TenantId = tenantId
        };

        var result = await identityService.CreateUserAsync(user, userData.Password);

        if (!result.Succeeded)
        {
            // Only the first error's description is printed; any further errors in result.Errors
            // are not shown.
            Console.WriteLine($"Failed to create admin user: {result.Errors.FirstOrDefault()?.Description}");
            return 0; // Seeding failed
        }

        // Get the created user
        var createdUser = await identityService.FindByEmailAsync(userData.Email, tenantId);
        // The user is read back by email and tenant, and the returned entity, not the local user
        // object, is what AddToRoleAsync receives.
        if (createdUser == null)
        {
            Console.WriteLine($"Failed to retrieve created admin user.");
            return 0; // Seeding failed
        }

        // Assign SuperAdmin role
        var superAdminRole = await identityService.GetRoleAsync(EnumHelper.DescriptionAttr(RolesEnum.SuperAdmin), tenantId);
        // The role name is the Description attribute of RolesEnum.SuperAdmin, the same string
        // SeedRoleScreenPermissionsAsync compares against. If RoleDictionary has no role by that
        // name, this branch is skipped and 0 is returned even though the user now exists.
        if (superAdminRole != null)
        {
            await identityService.AddToRoleAsync(createdUser, superAdminRole.Id);
            Console.WriteLine($"Admin user '{userData.Email}' created and assigned SuperAdmin role for Tenant ID: {tenantId}");
            return createdUser.Id; // Return created user ID
        }

        Console.WriteLine($"SuperAdmin role not found for Tenant ID: {tenantId}");
        return 0; // Seeding failed
    }

    /// <summary>
    /// Creates each role from RoleDictionary that the tenant lacks, matching on name and tenantId.
    /// A failed CreateRoleAsync is only logged. Its effect surfaces later: SeedAdminAsync returns 0
    /// when SuperAdmin is absent, and the permission step has fewer roles to cover.
    /// </summary>
    private static async Task AddRolesAsync(IIdentityService identityService, long tenantId)
    {
        Console.WriteLine($"Seeding Roles for Tenant ID: {tenantId}");

        var rolesData = RoleDictionary.GetRoles();

        foreach (var roleData in rolesData)
        {
            // Check if role already exists for this tenant
            var existingRole = await identityService.GetRoleAsync(roleData.Name, tenantId);
            if (existingRole != null)
            {
                Console.WriteLine($"Role '{roleData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            // Create role
            var createResult = await identityService.CreateRoleAsync(roleData.Name, tenantId);

            // CreateRoleAsync reports success as a bool. Nothing is thrown on false, so the loop
            // goes on to the next role.
            if (createResult)
                Console.WriteLine($"Role '{roleData.Name}' created successfully for Tenant ID: {tenantId}");
            else
                Console.WriteLine($"Failed to create role '{roleData.Name}' for Tenant ID: {tenantId}");


        }
    }

    /// <summary>
    /// Returns the ID to seed into, inserting a tenant only when none matches by TenantCode or by
    /// PrimaryDomain. A match on either field is enough. So an entry whose code is new but whose
    /// domain belongs to an existing tenant resolves to that tenant's ID, and every later step for
    /// the entry seeds into it.
    /// </summary>
    private static async Task<long> AddTenantAsync(
        ApplicationDbContext context,
        TenantSeedData tenantData,
        ICurrentUserService currentUserService)
    {
        Console.WriteLine("Seeding Tenant: " + tenantData.Name);

        // Check if tenant exists
        var existingTenant = await context.Tenants
            .AsNoTracking()
            .FirstOrDefaultAsync(t => t.TenantCode == tenantData.TenantCode || t.PrimaryDomain == tenantData.PrimaryDomain);

        // The query is AsNoTracking, so the existing tenant is not attached to the shared context.
        // Only its Id is used.
        if (existingTenant != null)
        {
            Console.WriteLine($"Tenant with code '{tenantData.TenantCode}' or domain '{tenantData.PrimaryDomain}' already exists. Skipping tenant seed.");
            return existingTenant.Id;
        }

        // Create tenant using data from dictionary
        // The mock user and tenant ID are already set in the SeedDataAsync method
        var newTenant = new Tenant
        {
            Name = tenantData.Name,
            PrimaryDomain = tenantData.PrimaryDomain,
            TenantCode = tenantData.TenantCode,
            DataIsolationMode = tenantData.DataIsolationMode,
            Locale = tenantData.Locale,
            Region = tenantData.Region,
            TimeZone = tenantData.TimeZone,
            CreatedBy = null,
            IsActive = true,
        };

        // The ID is read only after SaveChangesAsync, so a database-generated key is already
        // filled in. CreatedBy is set to null explicitly rather than taken from the mock user.
        await context.Tenants.AddAsync(newTenant);
        await context.SaveChangesAsync();

        var tenantId = newTenant.Id;
        Console.WriteLine($"Tenant '{tenantData.Name}' seeded successfully with ID: {tenantId}");

        return tenantId;
    }

    /// <summary>
    /// Writes at most one TenantConfiguration per tenant, skipping when a non-deleted one exists. A
    /// soft-deleted row does not count, so a new row is added beside it. An existing row is never
    /// updated from the current dictionary or configuration.
    /// </summary>
    private static async Task SeedTenantConfigurationAsync(
        ApplicationDbContext context,
        long tenantId,
        TenantSeedData tenantData,
        IConfiguration configuration)
    {
        Console.WriteLine($"Seeding TenantConfiguration for Tenant ID: {tenantId}");

        // Check if TenantConfiguration already exists
        var existingConfig = await context.TenantConfigurations
            .AsNoTracking()
            .FirstOrDefaultAsync(tc => tc.TenantId == tenantId && !tc.IsDeleted);

        if (existingConfig != null)
        {
            Console.WriteLine($"TenantConfiguration already exists for Tenant ID: {tenantId}. Skipping.");
            return;
        }

        // Get default SMTP settings from appsettings.json
        var smtpSection = configuration.GetSection("SmtpSettings");
        // Missing string settings fall back to empty strings, not null, so the SMTP text columns
        // are never filled with null from this path when the tenant value is also null.
        var defaultSenderAddress = smtpSection["SenderAddress"] ?? string.Empty;
        var defaultUserName = smtpSection["UserName"] ?? string.Empty;
        var defaultPassword = smtpSection["Password"] ?? string.Empty;
        var defaultHost = smtpSection["Host"] ?? string.Empty;
        // Numbers and booleans go through TryParse, so a missing or unparsable value takes the
        // literal default. Port "587" gives 587, while "abc" or no entry gives 465. EnableSsl
        // "False" gives false, while "no" or no entry gives true. UseDefaultCredentials defaults
        // to false and IsBodyHtml to true.
        var defaultPort = int.TryParse(smtpSection["Port"], out var port) ? port : 465;
        var defaultEnableSsl = bool.TryParse(smtpSection["EnableSsl"], out var enableSsl) ? enableSsl : true;
        var defaultUseDefaultCredentials = bool.TryParse(smtpSection["UseDefaultCredentials"], out var useDefaultCreds) ? useDefaultCreds : false;
        var defaultIsBodyHtml = bool.TryParse(smtpSection["IsBodyHtml"], out var isBodyHtml) ? isBodyHtml : true;

        // Create TenantConfiguration using data from dictionary, fallback to appsettings.json
        var tenantConfiguration = new TenantConfiguration
        {
            TenantId = tenantId,
            SmtpSenderAddress = tenantData.SmtpSenderAddress ?? defaultSenderAddress,
            SmtpUserName = tenantData.SmtpUserName ?? defaultUserName,
            SmtpPassword = tenantData.SmtpPassword ?? defaultPassword,
            SmtpHost = tenantData.SmtpHost ?? defaultHost,
            SmtpPort = tenantData.SmtpPort ?? defaultPort,
            SmtpEnableSsl = tenantData.SmtpEnableSsl ?? defaultEnableSsl,
            SmtpUseDefaultCredentials = tenantData.SmtpUseDefaultCredentials ?? defaultUseDefaultCredentials,
            SmtpIsBodyHtml = tenantData.SmtpIsBodyHtml ?? defaultIsBodyHtml,
            CreatedDate = DateTime.UtcNow
        };

        // The null-coalescing works field by field. A tenant SmtpPort of 25 stays 25 even when
        // configuration says 587, while a null SmtpPort takes 587, or 465 if configuration has no
        // usable value. The row is committed at once, independent of the lookup seeds that follow.
        await context.TenantConfigurations.AddAsync(tenantConfiguration);
        await context.SaveChangesAsync();

        Console.WriteLine($"TenantConfiguration seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Runs fifteen seeders in sequence for one tenant: fourteen name or code lists plus the theme
    /// settings. Each commits with its own SaveChangesAsync, so an exception in a later seeder
    /// leaves the earlier lists saved.
    /// </summary>
    private static async Task SeedDictionaryDataAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding Dictionary Data for Tenant ID: {tenantId}");

        // Seed VoucherType
        await SeedVoucherTypesAsync(context, tenantId);

        // Seed VoucherStatus
        await SeedVoucherStatusesAsync(context, tenantId);

        // Seed PaymentMethod
        await SeedPaymentMethodsAsync(context, tenantId);

        // Seed CustomerType
        await SeedCustomerTypesAsync(context, tenantId);

        // Seed OwnershipRole
        await SeedOwnershipRolesAsync(context, tenantId);

        // Seed PremiumMode
        await SeedPremiumModesAsync(context, tenantId);

        // Seed PlotFileStatus
        await SeedPlotFileStatusesAsync(context, tenantId);

        // Seed BookingStatus
        await SeedBookingStatusesAsync(context, tenantId);

        // Seed PlotFaceDirection
        await SeedPlotFaceDirectionsAsync(context, tenantId);

        // Seed FeatureType
        await SeedFeatureTypesAsync(context, tenantId);

        // Seed PlotUseType
        await SeedPlotUseTypesAsync(context, tenantId);

        // Seed ThemeConfiguration
        await SeedThemeConfigurationsAsync(context, tenantId);

        // Seed ContactType
        await SeedContactTypesAsync(context, tenantId);

        // Seed AddressType
        await SeedAddressTypesAsync(context, tenantId);

        // Seed RelationshipType
        await SeedRelationshipTypesAsync(context, tenantId);
    }

    /// <summary>
    /// Pattern shared by the name lists below. For each dictionary entry, the database is queried
    /// for a row with the same Name and tenantId. A found row is skipped and never updated;
    /// otherwise a new active row is queued. One SaveChangesAsync at the end commits everything
    /// queued. The query sees only saved rows, so an entry appearing twice in the dictionary would
    /// be queued twice.
    /// </summary>
    private static async Task SeedVoucherTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding VoucherTypes for Tenant ID: {tenantId}");

        var voucherTypes = VoucherTypeDictionary.GetVoucherTypes();

        foreach (var voucherTypeData in voucherTypes)
        {
            // AsNoTracking keeps the matched row out of the change tracker of this context, which
            // is shared by every seeding step.
            var existingVoucherType = await context.VoucherTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(vt => vt.Name == voucherTypeData.Name && vt.TenantId == tenantId);

            if (existingVoucherType != null)
            {
                Console.WriteLine($"VoucherType '{voucherTypeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var voucherType = new VoucherType
            {
                Name = voucherTypeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.VoucherTypes.AddAsync(voucherType);
        }

        // Runs even when every entry was skipped. With nothing queued, EF Core sends no insert.
        await context.SaveChangesAsync();
        Console.WriteLine($"VoucherTypes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Voucher statuses follow the same Name and tenantId rule as voucher types. A status renamed
    /// in the dictionary is inserted as a new row, and the old one stays.
    /// </summary>
    private static async Task SeedVoucherStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding VoucherStatuses for Tenant ID: {tenantId}");

        var voucherStatuses = VoucherStatusDictionary.GetVoucherStatuses();

        foreach (var voucherStatusData in voucherStatuses)
        {
            var existingVoucherStatus = await context.VoucherStatuses
                .AsNoTracking()
                .FirstOrDefaultAsync(vs => vs.Name == voucherStatusData.Name && vs.TenantId == tenantId);

            if (existingVoucherStatus != null)
            {
                Console.WriteLine($"VoucherStatus '{voucherStatusData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var voucherStatus = new VoucherStatus
            {
                Name = voucherStatusData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.VoucherStatuses.AddAsync(voucherStatus);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"VoucherStatuses seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Payment methods use the same Name and tenantId match. The closing message differs from its
    /// siblings, but the rows are saved the same way.
    /// </summary>
    private static async Task SeedPaymentMethodsAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding PaymentMethods for Tenant ID: {tenantId}");

        var paymentMethods = PaymentMethodDictionary.GetPaymentMethods();

        foreach (var paymentMethodData in paymentMethods)
        {
            var existingPaymentMethod = await context.PaymentMethods
                .AsNoTracking()
                .FirstOrDefaultAsync(pm => pm.Name == paymentMethodData.Name && pm.TenantId == tenantId);

            if (existingPaymentMethod != null)
            {
                Console.WriteLine($"PaymentMethod '{paymentMethodData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var paymentMethod = new PaymentMethod
            {
                Name = paymentMethodData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.PaymentMethods.AddAsync(paymentMethod);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"PaymentMethods dictionary ready (entity may need to be created) for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Customer types follow the same pattern. IsActive is always true on insert, whatever the
    /// dictionary entry holds.
    /// </summary>
    private static async Task SeedCustomerTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding CustomerTypes for Tenant ID: {tenantId}");

        var customerTypes = CustomerTypeDictionary.GetCustomerTypes();

        foreach (var customerTypeData in customerTypes)
        {
            var existingCustomerType = await context.CustomerTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(ct => ct.Name == customerTypeData.Name && ct.TenantId == tenantId);

            if (existingCustomerType != null)
            {
                Console.WriteLine($"CustomerType '{customerTypeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var customerType = new CustomerType
            {
                Name = customerTypeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.CustomerTypes.AddAsync(customerType);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"CustomerTypes dictionary ready (entity may need to be created) for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Ownership roles are matched by Name within the tenant. These are lookup rows in the context,
    /// separate from the identity roles created in AddRolesAsync.
    /// </summary>
    private static async Task SeedOwnershipRolesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding OwnershipRoles for Tenant ID: {tenantId}");

        var ownershipRoles = OwnershipRoleDictionary.GetOwnershipRoles();

        foreach (var ownershipRoleData in ownershipRoles)
        {
            var existingOwnershipRole = await context.OwnershipRoles
                .AsNoTracking()
                .FirstOrDefaultAsync(or => or.Name == ownershipRoleData.Name && or.TenantId == tenantId);

            if (existingOwnershipRole != null)
            {
                Console.WriteLine($"OwnershipRole '{ownershipRoleData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var ownershipRole = new OwnershipRole
            {
                Name = ownershipRoleData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.OwnershipRoles.AddAsync(ownershipRole);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"OwnershipRoles seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Premium modes: one active row per distinct dictionary Name for this tenant.
    /// </summary>
    private static async Task SeedPremiumModesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding PremiumModes for Tenant ID: {tenantId}");

        var premiumModes = PremiumModeDictionary.GetPremiumModes();

        foreach (var premiumModeData in premiumModes)
        {
            var existingPremiumMode = await context.PremiumModes
                .AsNoTracking()
                .FirstOrDefaultAsync(pm => pm.Name == premiumModeData.Name && pm.TenantId == tenantId);

            if (existingPremiumMode != null)
            {
                Console.WriteLine($"PremiumMode '{premiumModeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var premiumMode = new PremiumMode
            {
                Name = premiumModeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.PremiumModes.AddAsync(premiumMode);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"PremiumModes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Plot file statuses use the same existence check. Existing rows keep their own IsActive value
    /// because they are skipped, not updated.
    /// </summary>
    private static async Task SeedPlotFileStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding PlotFileStatuses for Tenant ID: {tenantId}");

        var plotFileStatuses = PlotFileStatusDictionary.GetPlotFileStatuses();

        foreach (var plotFileStatusData in plotFileStatuses)
        {
            var existingPlotFileStatus = await context.PlotFileStatuses
                .AsNoTracking()
                .FirstOrDefaultAsync(pfs => pfs.Name == plotFileStatusData.Name && pfs.TenantId == tenantId);

            if (existingPlotFileStatus != null)
            {
                Console.WriteLine($"PlotFileStatus '{plotFileStatusData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var plotFileStatus = new PlotFileStatus
            {
                Name = plotFileStatusData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.PlotFileStatuses.AddAsync(plotFileStatus);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"PlotFileStatuses seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Booking statuses follow the same pattern, committed together at the end.
    /// </summary>
    private static async Task SeedBookingStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding BookingStatuses for Tenant ID: {tenantId}");

        var bookingStatuses = BookingStatusDictionary.GetBookingStatuses();

        foreach (var bookingStatusData in bookingStatuses)
        {
            var existingBookingStatus = await context.BookingStatuses
                .AsNoTracking()
                .FirstOrDefaultAsync(bs => bs.Name == bookingStatusData.Name && bs.TenantId == tenantId);

            if (existingBookingStatus != null)
            {
                Console.WriteLine($"BookingStatus '{bookingStatusData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var bookingStatus = new BookingStatus
            {
                Name = bookingStatusData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.BookingStatuses.AddAsync(bookingStatus);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"BookingStatuses seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Plot face directions follow the same pattern, keyed by Name and tenantId.
    /// </summary>
    private static async Task SeedPlotFaceDirectionsAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding PlotFaceDirections for Tenant ID: {tenantId}");

        var plotFaceDirections = PlotFaceDirectionDictionary.GetPlotFaceDirections();

        foreach (var plotFaceDirectionData in plotFaceDirections)
        {
            var existingPlotFaceDirection = await context.PlotFaceDirections
                .AsNoTracking()
                .FirstOrDefaultAsync(pfd => pfd.Name == plotFaceDirectionData.Name && pfd.TenantId == tenantId);

            if (existingPlotFaceDirection != null)
            {
                Console.WriteLine($"PlotFaceDirection '{plotFaceDirectionData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var plotFaceDirection = new PlotFaceDirection
            {
                Name = plotFaceDirectionData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.PlotFaceDirections.AddAsync(plotFaceDirection);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"PlotFaceDirections seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Unlike the other lists, this one matches on Code, not Name, and stores both. Renaming a
    /// feature type in the dictionary while keeping its Code leaves the existing row's Name
    /// unchanged, and a new Code with an old Name adds a second row with that Name.
    /// </summary>
    private static async Task SeedFeatureTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding FeatureTypes for Tenant ID: {tenantId}");

        var featureTypes = FeatureTypeDictionary.GetFeatureTypes();

        foreach (var featureTypeData in featureTypes)
        {
            var existingFeatureType = await context.FeatureTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(ft => ft.Code == featureTypeData.Code && ft.TenantId == tenantId);

            if (existingFeatureType != null)
            {
                Console.WriteLine($"FeatureType '{featureTypeData.Code}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var featureType = new FeatureType
            {
                Code = featureTypeData.Code,
                Name = featureTypeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.FeatureTypes.AddAsync(featureType);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"FeatureTypes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Matched by Name, and IsSellable is copied from the dictionary. Because an existing row is
    /// skipped whole, a changed IsSellable value in the dictionary is never applied to it.
    /// </summary>
    private static async Task SeedPlotUseTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding PlotUseTypes for Tenant ID: {tenantId}");

        var plotUseTypes = PlotUseTypeDictionary.GetPlotUseTypes();

        foreach (var plotUseTypeData in plotUseTypes)
        {
            var existingPlotUseType = await context.PlotUseTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(put => put.Name == plotUseTypeData.Name && put.TenantId == tenantId);

            if (existingPlotUseType != null)
            {
                Console.WriteLine($"PlotUseType '{plotUseTypeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var plotUseType = new PlotUseType
            {
                Name = plotUseTypeData.Name,
                IsSellable = plotUseTypeData.IsSellable,
                IsActive = true,
                TenantId = tenantId
            };

            await context.PlotUseTypes.AddAsync(plotUseType);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"PlotUseTypes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Creates the tenant's single theme row from the default theme data, skipping when a
    /// non-deleted row exists. The flat theme fields are regrouped into two DTO trees, app and
    /// layout, and each tree is stored as a JSON string column.
    /// </summary>
    private static async Task SeedThemeConfigurationsAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding ThemeConfigurations for Tenant ID: {tenantId}");

        var existingConfig = await context.TenantThemeConfigurations
            .AsNoTracking()
            .FirstOrDefaultAsync(tc => tc.TenantId == tenantId && !tc.IsDeleted);

        if (existingConfig != null)
        {
            Console.WriteLine($"ThemeConfiguration already exists for Tenant ID: {tenantId}. Skipping.");
            return;
        }

        var themeData = ThemeConfigurationDictionary.GetDefaultThemeConfiguration();

        // Four fields form the app part. The rest of themeData feeds the layout part below.
        var appConfig = new AppConfigDto
        {
            AppName = themeData.AppName,
            AppTitle = themeData.AppTitle,
            AppLogoImage = themeData.AppLogoImage,
            AppLanguage = themeData.AppLanguage
        };

        // LayoutType becomes Type on the layout object. The navbar and footer fields are nested
        // under their own objects, each with its own Type, Background and colour fields.
        var layoutConfig = new LayoutConfigDto
        {
            Skin = themeData.Skin,
            Type = themeData.LayoutType,
            Animation = themeData.Animation,
            Menu = new MenuConfigDto
            {
                Hidden = themeData.MenuHidden,
                Collapsed = themeData.MenuCollapsed
            },
            Navbar = new NavbarConfigDto
            {
                Hidden = themeData.NavbarHidden,
                Type = themeData.NavbarType,
                Background = themeData.NavbarBackground,
                CustomBackgroundColor = themeData.NavbarCustomBackgroundColor,
                BackgroundColor = themeData.NavbarBackgroundColor
            },
            Footer = new FooterConfigDto
            {
                Hidden = themeData.FooterHidden,
                Type = themeData.FooterType,
                Background = themeData.FooterBackground,
                CustomBackgroundColor = themeData.FooterCustomBackgroundColor,
                BackgroundColor = themeData.FooterBackgroundColor
            },
            EnableLocalStorage = themeData.EnableLocalStorage,
            Customizer = themeData.Customizer,
            ScrollTop = themeData.ScrollTop,
            BuyNow = themeData.BuyNow
        };

        // CamelCase turns AppName into "appName", and nested Menu.Hidden into
        // "menu":{"hidden":...}. WriteIndented false keeps each stored value on a single line.
        var jsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            WriteIndented = false
        };

        var appConfigJson = JsonSerializer.Serialize(appConfig, jsonOptions);
        var layoutConfigJson = JsonSerializer.Serialize(layoutConfig, jsonOptions);

        // Unlike the name lists, this row is saved immediately, and only one is added per run.
        var tenantThemeConfiguration = new TenantThemeConfiguration
        {
            TenantId = tenantId,
            AppConfig = appConfigJson,
            LayoutConfig = layoutConfigJson,
            IsActive = true,
            CreatedDate = DateTime.UtcNow
        };

        await context.TenantThemeConfigurations.AddAsync(tenantThemeConfiguration);
        await context.SaveChangesAsync();

        Console.WriteLine($"ThemeConfiguration seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Contact types come from ContactTypeSeedDictionary and are matched on Name and tenantId like
    /// the other lists.
    /// </summary>
    private static async Task SeedContactTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding ContactTypes for Tenant ID: {tenantId}");

        var contactTypes = ContactTypeSeedDictionary.GetContactTypes();

        foreach (var contactTypeData in contactTypes)
        {
            var existingContactType = await context.ContactTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(ct => ct.Name == contactTypeData.Name && ct.TenantId == tenantId);

            if (existingContactType != null)
            {
                Console.WriteLine($"ContactType '{contactTypeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var contactType = new ContactType
            {
                Name = contactTypeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.ContactTypes.AddAsync(contactType);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"ContactTypes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Address types follow the same skip-or-queue rule with a single save at the end.
    /// </summary>
    private static async Task SeedAddressTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding AddressTypes for Tenant ID: {tenantId}");

        var addressTypes = AddressTypeSeedDictionary.GetAddressTypes();

        foreach (var addressTypeData in addressTypes)
        {
            var existingAddressType = await context.AddressTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(at => at.Name == addressTypeData.Name && at.TenantId == tenantId);

            if (existingAddressType != null)
            {
                Console.WriteLine($"AddressType '{addressTypeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var addressType = new AddressType
            {
                Name = addressTypeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.AddressTypes.AddAsync(addressType);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"AddressTypes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Relationship types follow the same pattern. They are the last of the fifteen seeders in
    /// SeedDictionaryDataAsync.
    /// </summary>
    private static async Task SeedRelationshipTypesAsync(ApplicationDbContext context, long tenantId)
    {
        Console.WriteLine($"Seeding RelationshipTypes for Tenant ID: {tenantId}");

        var relationshipTypes = RelationshipTypeSeedDictionary.GetRelationshipTypes();

        foreach (var relationshipTypeData in relationshipTypes)
        {
            var existingRelationshipType = await context.RelationshipTypes
                .AsNoTracking()
                .FirstOrDefaultAsync(rt => rt.Name == relationshipTypeData.Name && rt.TenantId == tenantId);

            if (existingRelationshipType != null)
            {
                Console.WriteLine($"RelationshipType '{relationshipTypeData.Name}' already exists for Tenant ID: {tenantId}. Skipping.");
                continue;
            }

            var relationshipType = new RelationshipType
            {
                Name = relationshipTypeData.Name,
                IsActive = true,
                TenantId = tenantId
            };

            await context.RelationshipTypes.AddAsync(relationshipType);
        }

        await context.SaveChangesAsync();
        Console.WriteLine($"RelationshipTypes seeded successfully for Tenant ID: {tenantId}");
    }

    /// <summary>
    /// Seeds eight finance lookup lists in sequence. They use AnyAsync instead of fetching a row
    /// and print nothing, but follow the same rule: add an active row for each Name the tenant
    /// lacks, then save once per list.
    /// </summary>
    private static async Task SeedFmsLookupsAsync(ApplicationDbContext context, long tenantId)
    {
        await SeedBankAccountTypesAsync(context, tenantId);
        await SeedPaymentInstrumentMethodsAsync(context, tenantId);
        await SeedPaymentClearingStatusesAsync(context, tenantId);
        await SeedPaymentStatusesAsync(context, tenantId);
        await SeedGlAccountTypesAsync(context, tenantId);
        await SeedGlPeriodStatusesAsync(context, tenantId);
        await SeedGlJournalSourceTypesAsync(context, tenantId);
        await SeedGlJournalStatusesAsync(context, tenantId);
    }

    /// <summary>
    /// AnyAsync sends an existence query and loads no entity. An entry repeated in the dictionary
    /// would still be added twice, since pending adds are not seen by the query.
    /// </summary>
    private static async Task SeedBankAccountTypesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in BankAccountTypeDictionary.GetBankAccountTypes())
        {
            var exists = await context.BankAccountTypes
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.BankAccountTypes.AddAsync(new BankAccountType
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// Same check and insert as bank account types, against PaymentInstrumentMethods.
    /// </summary>
    private static async Task SeedPaymentInstrumentMethodsAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in PaymentInstrumentMethodDictionary.GetPaymentInstrumentMethods())
        {
            var exists = await context.PaymentInstrumentMethods
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.PaymentInstrumentMethods.AddAsync(new PaymentInstrumentMethod
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// Clearing statuses follow the same Name and tenantId match, with one save after the loop.
    /// </summary>
    private static async Task SeedPaymentClearingStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in PaymentClearingStatusDictionary.GetPaymentClearingStatuses())
        {
            var exists = await context.PaymentClearingStatuses
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.PaymentClearingStatuses.AddAsync(new PaymentClearingStatus
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// Payment statuses follow the same pattern. They are separate rows from VoucherStatuses and
    /// BookingStatuses even where the names coincide.
    /// </summary>
    private static async Task SeedPaymentStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in PaymentStatusDictionary.GetPaymentStatuses())
        {
            var exists = await context.PaymentStatuses
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.PaymentStatuses.AddAsync(new PaymentStatus
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// GL account types: one active row per dictionary Name that the tenant lacks.
    /// </summary>
    private static async Task SeedGlAccountTypesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in GlAccountTypeDictionary.GetGlAccountTypes())
        {
            var exists = await context.GlAccountTypes
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.GlAccountTypes.AddAsync(new GlAccountType
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// GL period statuses follow the same pattern, and existing rows are left as they are.
    /// </summary>
    private static async Task SeedGlPeriodStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in GlPeriodStatusDictionary.GetGlPeriodStatuses())
        {
            var exists = await context.GlPeriodStatuses
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.GlPeriodStatuses.AddAsync(new GlPeriodStatus
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// GL journal source types follow the same pattern, saved once after the loop.
    /// </summary>
    private static async Task SeedGlJournalSourceTypesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in GlJournalSourceTypeDictionary.GetGlJournalSourceTypes())
        {
            var exists = await context.GlJournalSourceTypes
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.GlJournalSourceTypes.AddAsync(new GlJournalSourceType
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// GL journal statuses are the last of the eight finance lists.
    /// </summary>
    private static async Task SeedGlJournalStatusesAsync(ApplicationDbContext context, long tenantId)
    {
        foreach (var item in GlJournalStatusDictionary.GetGlJournalStatuses())
        {
            var exists = await context.GlJournalStatuses
                .AsNoTracking()
                .AnyAsync(e => e.Name == item.Name && e.TenantId == tenantId);
            if (!exists)
            {
                await context.GlJournalStatuses.AddAsync(new GlJournalStatus
                {
                    Name = item.Name,
                    IsActive = true,
                    TenantId = tenantId
                });
            }
        }
        await context.SaveChangesAsync();
    }

    /// <summary>
    /// Gives every active, non-deleted role of the tenant a permission row for every active,
    /// non-deleted screen, skipping pairs that already have one. Roles and screens are read
    /// straight from the context, while new rows are created through IRoleScreenPermissionService.
    /// Inactive or soft-deleted roles and screens get no rows here.
    /// </summary>
    private static async Task SeedRoleScreenPermissionsAsync(
        IRoleScreenPermissionService roleScreenPermissionService,
        IIdentityService identityService,
        ApplicationDbContext context,
        long tenantId)
    {
        Console.WriteLine($"Seeding Role Screen Permissions for Tenant ID: {tenantId}");

        try
        {
            // Get all active roles for the tenant
            var roles = await context.Roles
                .AsNoTracking()
                .Where(r => r.TenantId == tenantId && !r.IsDeleted && r.IsActive)
                .ToListAsync();

            // With no active roles, or below with no active screens, nothing is created and the
            // method returns normally, so seeding continues with the next step.
            if (!roles.Any())
            {
                Console.WriteLine($"No active roles found for Tenant ID: {tenantId}. Skipping role screen permission seeding.");
                return;
            }

            // Get all active screens for the tenant
            var screens = await context.Screens
                .AsNoTracking()
                .Where(s => s.TenantId == tenantId && !s.IsDeleted && s.IsActive)
                .ToListAsync();

            if (!screens.Any())
            {
                Console.WriteLine($"No active screens found for Tenant ID: {tenantId}. Skipping role screen permission seeding.");
                return;
            }

            // Compared with role.Name by plain string equality, so the stored role name must match
            // this description exactly, including case, for a role to get full rights.
            var superAdminRoleName = EnumHelper.DescriptionAttr(RolesEnum.SuperAdmin);
            var permissionsCreated = 0;
            var permissionsSkipped = 0;

            // For each role, create permissions for all screens
            foreach (var role in roles)
            {
                // Each pair is checked with its own query. For example, 3 roles and 10 screens
                // cost 30 lookups, and on a second run all 30 end in permissionsSkipped.
                foreach (var screen in screens)
                {
                    // Check if permission already exists for this role and screen
                    var existingPermission = await context.RoleScreenPermissions
                        .AsNoTracking()
                        .FirstOrDefaultAsync(p => 
                            p.RoleId == role.Id && 
                            p.ScreenId == screen.Id && 
                            p.TenantId == tenantId);

                    // An existing row is left untouched, so changing the flag rules below does not
                    // alter rows created by an earlier run.
                    if (existingPermission != null)
                    {
                        // Permission already exists, skip
                        permissionsSkipped++;
                        continue;
                    }

                    // Determine permission values based on role type
                    // SuperAdmin gets all permissions, others get view-only
                    // Every non-SuperAdmin role is created with CanView only. Broader rights have
                    // to be granted after seeding.
                    var isSuperAdmin = role.Name == superAdminRoleName;

                    // For the SuperAdmin pair all five flags are true. For any other role, CanView
                    // is the only one set.
                    var createDto = new CreateRoleScreenPermissionRequestDto
                    {
                        RoleId = role.Id,
                        ScreenId = screen.Id,
                        CanView = true,
                        CanCreate = isSuperAdmin,
                        CanEdit = isSuperAdmin,
                        CanDelete = isSuperAdmin,
                        CanExport = isSuperAdmin,
                        IsActive = true
                    };

                    var result = await roleScreenPermissionService.CreateRoleScreenPermissionAsync(createDto);

                    // A failed result is printed with its message and counted as neither created
                    // nor skipped. So Created plus Skipped can be less than roles times screens.
                    if (result.IsSuccess)
                    {
                        permissionsCreated++;
                        Console.WriteLine($"Created permission for Role '{role.Name}' and Screen '{screen.Name}' (Code: {screen.Code})");
                    }
                    else
                    {
                        Console.WriteLine($"Failed to create permission for Role '{role.Name}' and Screen '{screen.Name}': {result.Message}");
                    }
                }
            }

            Console.WriteLine($"Role Screen Permissions seeding completed for Tenant ID: {tenantId}. Created: {permissionsCreated}, Skipped: {permissionsSkipped}");
        }
        catch (Exception ex)
        {
            // Logs the message, then rethrows with throw; so the original stack trace is kept. The
            // exception leaves SeedDataAsync and stops the remaining tenants after its finally
            // block clears the mock user.
            Console.WriteLine($"Error seeding role screen permissions for Tenant ID: {tenantId}: {ex.Message}");
            throw;
        }
    }
}
