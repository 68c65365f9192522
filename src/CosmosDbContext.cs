/*
 * Entity Framework Core context for Azure Cosmos DB that maps four entity types to their own
 * containers and stamps audit and tenant values on tracked entities just before they are written.
 * SaveChangesAsync walks the change tracker and passes each added or modified entity to the static
 * helpers, along with the user and tenant from the injected current-user service. The helpers use
 * the audit and tenant interfaces first and fall back to reflection over properties of matching
 * name and type.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using PribeVik.Domain.Entities.Cosmos;
using PribeVik.Domain.Common;
using PribeVik.Application.Iam.Interfaces;

namespace PribeVik.Persistence
{
    public class CosmosDbContext : DbContext
    {
        private readonly ICurrentUserService _currentUserService;

        public CosmosDbContext(DbContextOptions<CosmosDbContext> options, ICurrentUserService currentUserService)
            : base(options)
        {
            _currentUserService = currentUserService;
        }

        public virtual DbSet<Notification> Notifications { get; set; }
        public virtual DbSet<SystemLog> SystemLogs { get; set; }
        public virtual DbSet<ChatMessage> ChatMessages { get; set; }
        public virtual DbSet<UserTenantMapping> UserTenantMappings { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);

            // Notification
            builder.Entity<Notification>(entity =>
            {
                entity.ToContainer("Notifications");
                // TenantId is the partition key in every container here, so the tenant value set
                // at save time decides which partition a document is written to.
                entity.HasPartitionKey(e => e.TenantId);
                entity.HasKey(e => e.Id);
                // Cosmos treats the id JSON property as the document id, hence this mapping.
                entity.Property(e => e.Id).ToJsonProperty("id");
                entity.Property(e => e.TenantId).ToJsonProperty("tenantId");
            });

            // SystemLog
            builder.Entity<SystemLog>(entity =>
            {
                entity.ToContainer("SystemLogs");
                entity.HasPartitionKey(e => e.TenantId);
                entity.HasKey(e => e.Id);
                entity.Property(e => e.Id).ToJsonProperty("id");
                entity.Property(e => e.TenantId).ToJsonProperty("tenantId");
            });

            // ChatMessage
            builder.Entity<ChatMessage>(entity =>
            {
                entity.ToContainer("ChatMessages");
                entity.HasPartitionKey(e => e.TenantId);
                entity.HasKey(e => e.Id);
                entity.Property(e => e.Id).ToJsonProperty("id");
                entity.Property(e => e.TenantId).ToJsonProperty("tenantId");
            });

            // UserTenantMapping
            builder.Entity<UserTenantMapping>(entity =>
            {
                entity.ToContainer("UserTenantMappings");
                entity.HasPartitionKey(e => e.TenantId);
                entity.HasKey(e => e.Id);
                entity.Property(e => e.Id).ToJsonProperty("id");
                entity.Property(e => e.TenantId).ToJsonProperty("tenantId");
            });
        }

        /// <summary>
        /// Stamping happens before base.SaveChangesAsync, so the values are part of the same write.
        /// The entries are copied to a list first so the loop works over a fixed set. Only Added
        /// and Modified entries are touched; Deleted and Unchanged entries pass through as they
        /// are.
        /// </summary>
        public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
        {
            // Automatically add creation, modification and tenant properties if applicable
            foreach (var entry in ChangeTracker.Entries().ToList())
            {
                switch (entry.State)
                {
                    case EntityState.Modified:
                        SetModificationAuditProperties(entry.Entity, _currentUserService.UserId);
                        break;
                    case EntityState.Added:
                        SetCreationAuditProperties(entry.Entity, _currentUserService.UserId);
                        // The tenant is filled only for new entities, so this code never moves an
                        // existing document to another partition on update.
                        SetTenantProperties(entry.Entity, _currentUserService.TenantId);
                        break;
                }
            }

            return base.SaveChangesAsync(cancellationToken);
        }

        /// <summary>
        /// Entities that do not implement ITenant are left alone. A zero TenantId counts as unset:
        /// with a current tenant of 7, an entity holding 0 becomes 7, while one already holding 3
        /// keeps 3.
        /// </summary>
        internal static void SetTenantProperties(object entityAsObj, long tenantId)
        {
            if (entityAsObj is not ITenant tenantEntity)
            {
                return;
            }

            if (tenantEntity.TenantId == 0)
            {
                tenantEntity.TenantId = tenantId;
            }
        }

        /// <summary>
        /// The creation time is set only while CreatedDate still holds default(DateTime), so a time
        /// supplied by the caller survives. Entities without IHasCreationTime are checked by
        /// reflection for a property named CreatedDate of exactly type DateTime; a nullable
        /// DateTime of that name is skipped.
        /// </summary>
        internal static void SetCreationAuditProperties(object entityAsObj, long? userId)
        {
            var objType = entityAsObj.GetType();

            if (entityAsObj is IHasCreationTime hasCreationTimeObj)
            {
                if (hasCreationTimeObj.CreatedDate == default)
                {
                    hasCreationTimeObj.CreatedDate = DateTime.UtcNow;
                }
            }
            else
            {
                var creationTimePropertyInfo = objType.GetProperty("CreatedDate");
                if (creationTimePropertyInfo != null && creationTimePropertyInfo.PropertyType == typeof(DateTime))
                {
                    if ((DateTime)creationTimePropertyInfo.GetValue(entityAsObj)! == default)
                    {
                        creationTimePropertyInfo.SetValue(entityAsObj, DateTime.UtcNow);
                    }
                }
            }

            // A null, zero or negative user id returns here after the time is stamped, so such
            // saves still get a creation time but no creator.
            if (userId == null || userId <= 0)
            {
                return;
            }

            if (entityAsObj is ICreationAudited creationAuditedObj)
            {
                if (creationAuditedObj.CreatedByUserId == null)
                {
                    creationAuditedObj.CreatedByUserId = userId;
                }
            }
        }

        /// <summary>
        /// Unlike creation, the modification time and modifier are overwritten on every save of a
        /// modified entity. The reflection fallbacks look for ModifiedDate typed DateTime? and
        /// ModifiedBy typed long?; properties of other types are ignored.
        /// </summary>
        internal static void SetModificationAuditProperties(object entityAsObj, long? userId)
        {
            var objType = entityAsObj.GetType();

            if (entityAsObj is IHasModificationTime hasModificationTimeObj)
            {
                hasModificationTimeObj.ModifiedDate = DateTime.UtcNow;
            }
            else
            {
                var modificationTimePropertyInfo = objType.GetProperty("ModifiedDate");
                if (modificationTimePropertyInfo != null && modificationTimePropertyInfo.PropertyType == typeof(DateTime?))
                {
                    modificationTimePropertyInfo.SetValue(entityAsObj, DateTime.UtcNow);
                }
            }

            if (userId == null || userId <= 0)
            {
                return;
            }

            if (entityAsObj is IModificationAudited modificationAuditedObj)
            {
                modificationAuditedObj.ModifiedBy = userId;
            }
            else
            {
                var userIdPropertyInfo = objType.GetProperty("ModifiedBy");
                if (userIdPropertyInfo != null && userIdPropertyInfo.PropertyType == typeof(long?))
                {
                    userIdPropertyInfo.SetValue(entityAsObj, userId);
                }
            }
        }
    }
}
