using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Cosmos;

/// <summary>
/// Base of the document-store records: the document id, the tenant that partitions them and the
/// audit fields that CosmosDbContext stamps on save.
/// </summary>
public class CosmosEntity : ITenant, IHasCreationTime, ICreationAudited, IHasModificationTime, IModificationAudited
{
    public Guid Id { get; set; }
    public long TenantId { get; set; }
    public DateTime CreatedDate { get; set; }
    public long? CreatedByUserId { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public long? ModifiedBy { get; set; }
}
