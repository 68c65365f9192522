/*
 * Registers the persistence layer with the dependency injection container: a SQL Server context, a
 * Cosmos DB context, a transaction service and one generic repository per entity type.
 * AddPersistence is the entry point and calls ResolveRepositories and ResolveCosmosRepositories.
 * Those use the two private helpers to bind IRepository<T> to Repository<T> over one context or
 * the other. Every registration is scoped, so within one scope all repositories of a store share a
 * single context and its change tracker.
 */
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Domain.Iam.Entities;
using PribeVik.Domain.Ten.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PribeVik.Application.Common.Interfaces;
using PribeVik.Domain.Entities.Cosmos;
using PribeVik.Domain.Entities.Core;
using PribeVik.Domain.Entities.Esm;
using PribeVik.Domain.Entities.Fms;
using PribeVik.Domain.Entities.Crm;

namespace PribeVik.Persistence
{
    public static class DependencyInjection
    {
        public static IServiceCollection AddPersistence(this IServiceCollection services, IConfiguration configuration)
        {
            // Migrations for the SQL Server context are taken from the assembly that defines
            // ApplicationDbContext.
            services.AddDbContext<ApplicationDbContext>(
                options => options.UseSqlServer(
                    configuration.GetConnectionString("DefaultConnection"),
                    b => b.MigrationsAssembly(typeof(ApplicationDbContext).Assembly.FullName)),
                ServiceLifetime.Scoped);

            // Each Cosmos setting is read from the CosmosDb configuration section and falls back
            // to a built-in value only when that key is absent.
            var cosmosAccountEndpoint = configuration["CosmosDb:AccountEndpoint"] ?? "https://cosmos-account.example:443/";
            var cosmosAccountKey = configuration["CosmosDb:AccountKey"] ?? "YOUR_COSMOS_ACCOUNT_KEY";
            var cosmosDatabaseName = configuration["CosmosDb:DatabaseName"] ?? "GenesisDB";

            // Only the endpoint, key and database name are passed here; container names and
            // partition keys come from CosmosDbContext.OnModelCreating.
            services.AddDbContext<CosmosDbContext>(
                options => options.UseCosmos(
                    cosmosAccountEndpoint,
                    cosmosAccountKey,
                    cosmosDatabaseName),
                ServiceLifetime.Scoped);

            // ITransactionService is not a separate object: it resolves to the scoped
            // ApplicationDbContext itself. A transaction started through it therefore covers the
            // same context that the SQL repositories in that scope write through.
            services.AddScoped<ITransactionService>(provider => provider.GetService<ApplicationDbContext>()!);

            // SQL-backed repositories are registered before the Cosmos ones. If an entity type
            // were registered in both, the later Cosmos registration would be the one resolved as
            // IRepository<T>.
            services.ResolveRepositories();
            services.ResolveCosmosRepositories();

            return services;
        }

        /// <summary>
        /// Registers IRepository&lt;T&gt; over ApplicationDbContext for the IAM, core, tenant, ESM,
        /// FMS and CRM entity types, grouped by the marker comments. A type left out of this list
        /// cannot be resolved as IRepository&lt;T&gt; unless it is registered elsewhere.
        /// </summary>
        public static void ResolveRepositories(this IServiceCollection services)
        {
            // IAM
            services.AddScopedRepository<User>();
            services.AddScopedRepository<Role>();
            services.AddScopedRepository<UserRole>();
            services.AddScopedRepository<RoleScreenPermission>();
            //CORE
            services.AddScopedRepository<Country>();
            services.AddScopedRepository<Module>();
            services.AddScopedRepository<Screen>();
            services.AddScopedRepository<Document>();
            //TENANT
            services.AddScopedRepository<Tenant>();
            services.AddScopedRepository<TenantConfiguration>();
            services.AddScopedRepository<TenantThemeConfiguration>();

            //ESM
            services.AddScopedRepository<Land>();
            services.AddScopedRepository<PlotFile>();
            services.AddScopedRepository<Dealer>();
            services.AddScopedRepository<PaymentPlanConfig>();
            services.AddScopedRepository<PlotSize>();
            services.AddScopedRepository<PlotUseType>();

            services.AddScopedRepository<Map>();
            services.AddScopedRepository<MapVersion>();
            services.AddScopedRepository<Voucher>();
            services.AddScopedRepository<VoucherStatus>();
            services.AddScopedRepository<VoucherType>();


            services.AddScopedRepository<Block>();
            services.AddScopedRepository<BlockStreet>();
            services.AddScopedRepository<PlotFeatures>();
            services.AddScopedRepository<FeatureType>();
            services.AddScopedRepository<PlotFaceDirection>();
            services.AddScopedRepository<PlotFileStatus>();
            
            services.AddScopedRepository<PremiumRule>();
            services.AddScopedRepository<PremiumMode>();

            services.AddScopedRepository<BasePriceRule>();

            services.AddScopedRepository<Booking>();
            services.AddScopedRepository<BookingOwnership>();
            services.AddScopedRepository<OwnershipRole>();
            services.AddScopedRepository<BookingStatus>();

            services.AddScopedRepository<PlotFileUserAllocation>();
            services.AddScopedRepository<DealerUser>();
            services.AddScopedRepository<PlotFileTransferRequest>();
            services.AddScopedRepository<PlotFileDiscountRequest>();
            services.AddScopedRepository<PlotFileMergeRequest>();
            services.AddScopedRepository<PlotFileRefundRequest>();
            services.AddScopedRepository<PlotFileBookingRequest>();

            //FMS
            services.AddScopedRepository<Payment>();
            services.AddScopedRepository<PaymentAllocation>();
            services.AddScopedRepository<PaymentMethod>();
            services.AddScopedRepository<BankAccount>();
            services.AddScopedRepository<BankAccountType>();
            services.AddScopedRepository<PaymentStatus>();
            services.AddScopedRepository<PaymentInstrumentMethod>();
            services.AddScopedRepository<PaymentClearingStatus>();
            
            services.AddScopedRepository<GlAccount>();
            services.AddScopedRepository<GlAccountType>();
            
            services.AddScopedRepository<GlPeriod>();
            services.AddScopedRepository<GlPeriodStatus>();
            
            services.AddScopedRepository<GlJournal>();
            services.AddScopedRepository<GlJournalSourceType>();
            services.AddScopedRepository<GlJournalStatus>();
            
            services.AddScopedRepository<GlJournalLine>();

            //CRM
            services.AddScopedRepository<Customer>();
            services.AddScopedRepository<CustomerAddress>();
            services.AddScopedRepository<CustomerContact>();
            services.AddScopedRepository<CustomerRelationship>();
            services.AddScopedRepository<CustomerType>();
            services.AddScopedRepository<ContactType>();
            services.AddScopedRepository<AddressType>();
            services.AddScopedRepository<RelationshipType>();

            services.AddScopedRepository<Lead>();
            services.AddScopedRepository<Pipeline>();
            services.AddScopedRepository<PipelineStage>();
            services.AddScopedRepository<Opportunity>();
        }

        /// <summary>
        /// Binds the four Cosmos entity types mapped in CosmosDbContext to repositories over that
        /// context instead of ApplicationDbContext.
        /// </summary>
        public static void ResolveCosmosRepositories(this IServiceCollection services)
        {
            services.AddScopedCosmosRepository<Notification>();
            services.AddScopedCosmosRepository<SystemLog>();
            services.AddScopedCosmosRepository<ChatMessage>();
            services.AddScopedCosmosRepository<UserTenantMapping>();
        }

        /// <summary>
        /// The factory builds Repository&lt;T&gt; by hand from the scoped ApplicationDbContext and
        /// current-user service rather than letting the container pick a constructor, so the same
        /// class can be given either context. GetRequiredService throws if either dependency is not
        /// registered, and it does so at resolve time rather than at startup.
        /// </summary>
        private static void AddScopedRepository<T>(this IServiceCollection services) where T : class
        {
            services.AddScoped<IRepository<T>>(provider =>
            {
                var context = provider.GetRequiredService<ApplicationDbContext>();
                var currentUserService = provider.GetRequiredService<ICurrentUserService>();
                return new Repository<T>(context, currentUserService);
            });
        }

        /// <summary>
        /// Identical to AddScopedRepository, except that the repository gets the scoped
        /// CosmosDbContext, whose SaveChangesAsync applies the tenant and audit stamping.
        /// </summary>
        private static void AddScopedCosmosRepository<T>(this IServiceCollection services) where T : class
        {
            services.AddScoped<IRepository<T>>(provider =>
            {
                var context = provider.GetRequiredService<CosmosDbContext>();
                var currentUserService = provider.GetRequiredService<ICurrentUserService>();
                return new Repository<T>(context, currentUserService);
            });
        }
    }
}
