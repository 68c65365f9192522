/*
 * Builds the relational model for the domain records and stamps rows as they are saved.
 * OnModelCreating puts each type in a schema by area: Iam, Core, Ten, Esm, Fms or Crm.
 * SaveChangesAsync reads the current user and tenant from ICurrentUserService and passes them,
 * with each tracked entity, to static helpers on CosmosDbContext before the base save runs. The
 * transaction methods forward to Database and keep no state of their own, so BeginTransactionAsync
 * has to run before commit or rollback.
 */
using Microsoft.EntityFrameworkCore;
using PribeVik.Application.Common.Interfaces;
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Domain.Entities.Core;
using PribeVik.Domain.Entities.Crm;
using PribeVik.Domain.Entities.Esm;
using PribeVik.Domain.Entities.Fms;
using PribeVik.Domain.Iam.Entities;
using PribeVik.Domain.Ten.Entities;

namespace PribeVik.Persistence
{
    /// <summary>
    /// Relational context: maps every record type that DependencyInjection.ResolveRepositories
    /// registers to the table and schema that the migrations create, and stamps audit fields and
    /// the tenant on save. It is also the transaction service, so transactions cover this context
    /// alone.
    /// </summary>
    public class ApplicationDbContext : DbContext, ITransactionService
    {
        /// <summary>
        /// Read on every save, not copied at construction, so the stamps follow whatever user and
        /// tenant the service reports when SaveChangesAsync runs.
        /// </summary>
        private readonly ICurrentUserService _currentUserService;

        /// <summary>
        /// Both arguments come from the caller or the container; the context holds no other state
        /// of its own.
        /// </summary>
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options, ICurrentUserService currentUserService)
            : base(options)
        {
            _currentUserService = currentUserService;
        }

        /// <summary>
        /// Virtual so that a derived context or a test double can override a set. Only some mapped
        /// types get a property here; the rest, such as Land or Customer, enter the model through
        /// OnModelCreating and are reached with Set&lt;T&gt;().
        /// </summary>
        public virtual DbSet<Tenant> Tenants { get; set; }
        public virtual DbSet<TenantConfiguration> TenantConfigurations { get; set; }
        public virtual DbSet<TenantThemeConfiguration> TenantThemeConfigurations { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<Role> Roles { get; set; }
        public virtual DbSet<UserRole> UserRoles { get; set; }
        public virtual DbSet<RoleScreenPermission> RoleScreenPermissions { get; set; }
        public virtual DbSet<Module> Modules { get; set; }
        public virtual DbSet<Screen> Screens { get; set; }
        public virtual DbSet<VoucherType> VoucherTypes { get; set; }
        public virtual DbSet<VoucherStatus> VoucherStatuses { get; set; }
        public virtual DbSet<PaymentMethod> PaymentMethods { get; set; }
        public virtual DbSet<CustomerType> CustomerTypes { get; set; }
        public virtual DbSet<OwnershipRole> OwnershipRoles { get; set; }
        public virtual DbSet<PremiumMode> PremiumModes { get; set; }
        public virtual DbSet<PlotFileStatus> PlotFileStatuses { get; set; }
        public virtual DbSet<BookingStatus> BookingStatuses { get; set; }
        public virtual DbSet<PlotFaceDirection> PlotFaceDirections { get; set; }
        public virtual DbSet<FeatureType> FeatureTypes { get; set; }
        public virtual DbSet<PlotUseType> PlotUseTypes { get; set; }
        public virtual DbSet<ContactType> ContactTypes { get; set; }
        public virtual DbSet<AddressType> AddressTypes { get; set; }
        public virtual DbSet<RelationshipType> RelationshipTypes { get; set; }
        public virtual DbSet<BankAccountType> BankAccountTypes { get; set; }
        public virtual DbSet<PaymentInstrumentMethod> PaymentInstrumentMethods { get; set; }
        public virtual DbSet<PaymentClearingStatus> PaymentClearingStatuses { get; set; }
        public virtual DbSet<PaymentStatus> PaymentStatuses { get; set; }
        public virtual DbSet<GlAccountType> GlAccountTypes { get; set; }
        public virtual DbSet<GlPeriodStatus> GlPeriodStatuses { get; set; }
        public virtual DbSet<GlJournalSourceType> GlJournalSourceTypes { get; set; }
        public virtual DbSet<GlJournalStatus> GlJournalStatuses { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // Runs before the table mappings, so they are applied on top of anything the base
            // configures.
            base.OnModelCreating(builder);

            // IAM
            builder.Entity<User>().ToTable("User", "Iam");
            builder.Entity<Role>().ToTable("Role", "Iam");
            builder.Entity<UserRole>().ToTable("UserRole", "Iam");
            builder.Entity<RoleScreenPermission>().ToTable("RoleScreenPermission", "Iam");
            // CORE
            builder.Entity<Country>().ToTable("Country", "Core");
            builder.Entity<Module>().ToTable("Module", "Core");
            builder.Entity<Screen>().ToTable("Screen", "Core");
            builder.Entity<Document>().ToTable("Document", "Core");
            // TENANT
            builder.Entity<Tenant>().ToTable("Tenant", "Ten");
            builder.Entity<TenantConfiguration>().ToTable("TenantConfiguration", "Ten");
            builder.Entity<TenantThemeConfiguration>().ToTable("TenantThemeConfiguration", "Ten");
            // ESM
            builder.Entity<Land>().ToTable("Land", "Esm");
            builder.Entity<PlotFile>().ToTable("PlotFile", "Esm");
            builder.Entity<Dealer>().ToTable("Dealer", "Esm");
            builder.Entity<PaymentPlanConfig>().ToTable("PaymentPlanConfig", "Esm");
            builder.Entity<PlotSize>().ToTable("PlotSize", "Esm");
            // Lookups sit in the schema of the area that uses them, not in a shared one: Crm
            // lookups under Crm and ledger lookups under Fms.
            builder.Entity<PlotUseType>().ToTable("PlotUseType", "Esm");
            builder.Entity<Map>().ToTable("Map", "Esm");
            builder.Entity<MapVersion>().ToTable("MapVersion", "Esm");
            builder.Entity<Voucher>().ToTable("Voucher", "Esm");
            builder.Entity<VoucherStatus>().ToTable("VoucherStatus", "Esm");
            builder.Entity<VoucherType>().ToTable("VoucherType", "Esm");
            builder.Entity<Block>().ToTable("Block", "Esm");
            builder.Entity<BlockStreet>().ToTable("BlockStreet", "Esm");
            builder.Entity<PlotFeatures>().ToTable("PlotFeatures", "Esm");
            builder.Entity<FeatureType>().ToTable("FeatureType", "Esm");
            builder.Entity<PlotFaceDirection>().ToTable("PlotFaceDirection", "Esm");
            builder.Entity<PlotFileStatus>().ToTable("PlotFileStatus", "Esm");
            builder.Entity<PremiumRule>().ToTable("PremiumRule", "Esm");
            builder.Entity<PremiumMode>().ToTable("PremiumMode", "Esm");
            builder.Entity<BasePriceRule>().ToTable("BasePriceRule", "Esm");
            builder.Entity<Booking>().ToTable("Booking", "Esm");
            builder.Entity<BookingOwnership>().ToTable("BookingOwnership", "Esm");
            builder.Entity<OwnershipRole>().ToTable("OwnershipRole", "Esm");
            builder.Entity<BookingStatus>().ToTable("BookingStatus", "Esm");
            builder.Entity<PlotFileUserAllocation>().ToTable("PlotFileUserAllocation", "Esm");
            builder.Entity<DealerUser>().ToTable("DealerUser", "Esm");
            builder.Entity<PlotFileTransferRequest>().ToTable("PlotFileTransferRequest", "Esm");
            builder.Entity<PlotFileDiscountRequest>().ToTable("PlotFileDiscountRequest", "Esm");
            builder.Entity<PlotFileMergeRequest>().ToTable("PlotFileMergeRequest", "Esm");
            builder.Entity<PlotFileRefundRequest>().ToTable("PlotFileRefundRequest", "Esm");
            builder.Entity<PlotFileBookingRequest>().ToTable("PlotFileBookingRequest", "Esm");
            // FMS
            builder.Entity<Payment>().ToTable("Payment", "Fms");
            builder.Entity<PaymentAllocation>().ToTable("PaymentAllocation", "Fms");
            builder.Entity<PaymentMethod>().ToTable("PaymentMethod", "Fms");
            builder.Entity<BankAccount>().ToTable("BankAccount", "Fms");
            builder.Entity<BankAccountType>().ToTable("BankAccountType", "Fms");
            builder.Entity<PaymentStatus>().ToTable("PaymentStatus", "Fms");
            builder.Entity<PaymentInstrumentMethod>().ToTable("PaymentInstrumentMethod", "Fms");
            builder.Entity<PaymentClearingStatus>().ToTable("PaymentClearingStatus", "Fms");
            builder.Entity<GlAccountType>().ToTable("GlAccountType", "Fms");
            builder.Entity<GlPeriodStatus>().ToTable("GlPeriodStatus", "Fms");
            builder.Entity<GlJournalSourceType>().ToTable("GlJournalSourceType", "Fms");
            builder.Entity<GlJournalStatus>().ToTable("GlJournalStatus", "Fms");
            // The ledger tables use underscore names that differ from their class names; for
            // example, GlAccount is stored as Fms.GL_Account, so raw SQL must use the table name.
            builder.Entity<GlAccount>().ToTable("GL_Account", "Fms");
            builder.Entity<GlPeriod>().ToTable("GL_Period", "Fms");
            builder.Entity<GlJournal>().ToTable("GL_Journal", "Fms");
            builder.Entity<GlJournalLine>().ToTable("GL_JournalLine", "Fms");
            // CRM
            builder.Entity<Customer>().ToTable("Customer", "Crm");
            builder.Entity<CustomerAddress>().ToTable("CustomerAddress", "Crm");
            builder.Entity<CustomerContact>().ToTable("CustomerContact", "Crm");
            builder.Entity<CustomerRelationship>().ToTable("CustomerRelationship", "Crm");
            builder.Entity<CustomerType>().ToTable("CustomerType", "Crm");
            builder.Entity<ContactType>().ToTable("ContactType", "Crm");
            builder.Entity<AddressType>().ToTable("AddressType", "Crm");
            builder.Entity<RelationshipType>().ToTable("RelationshipType", "Crm");
            builder.Entity<Lead>().ToTable("Lead", "Crm");
            builder.Entity<Pipeline>().ToTable("Pipeline", "Crm");
            builder.Entity<PipelineStage>().ToTable("PipelineStage", "Crm");
            builder.Entity<Opportunity>().ToTable("Opportunity", "Crm");
        }

        /// <summary>
        /// Walks the tracker once, over a copy taken with ToList, so the loop never enumerates the
        /// live tracker while entities change. It then saves. Deleted and unchanged entries get no
        /// stamp.
        /// </summary>
        public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
        {
            // The same stamps as the document store: editor stamps on modified entries; creation
            // stamps and the tenant on added ones.
            foreach (var entry in ChangeTracker.Entries().ToList())
            {
                // Modified entries get editor stamps only; their creation values and tenant stay
                // as loaded.
                if (entry.State == EntityState.Modified)
                {
                    // UserId is nullable and is passed on unchanged.
                    CosmosDbContext.SetModificationAuditProperties(entry.Entity, _currentUserService.UserId);
                }
                else if (entry.State == EntityState.Added)
                {
                    // Worked case: with user 7 in tenant 3, a new Booking gets creation stamps for
                    // 7 and tenant 3, while an edited Voucher in the same save gets only editor
                    // stamps for 7.
                    CosmosDbContext.SetCreationAuditProperties(entry.Entity, _currentUserService.UserId);
                    // TenantId is a non-nullable long, so every added entity is given a tenant
                    // value. This branch is the only place in the save that sets the tenant.
                    CosmosDbContext.SetTenantProperties(entry.Entity, _currentUserService.TenantId);
                }
            }

            // Runs after every entry is stamped, so the stamped values are written in this same
            // save.
            return base.SaveChangesAsync(cancellationToken);
        }

        /// <summary>
        /// The transaction object is carried inside the returned Task, but the interface hides it,
        /// so callers can end the transaction only through the two methods below.
        /// </summary>
        public Task BeginTransactionAsync() => Database.BeginTransactionAsync();

        /// <summary>
        /// Commits the transaction that BeginTransactionAsync opened on this same context instance.
        /// </summary>
        public Task CommitTransactionAsync() => Database.CommitTransactionAsync();

        /// <summary>
        /// Undoes in the database what was saved inside that transaction; the change tracker is not
        /// reset by this call.
        /// </summary>
        public Task RollbackTransactionAsync() => Database.RollbackTransactionAsync();
    }
}
