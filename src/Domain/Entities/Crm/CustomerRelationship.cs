/*
 * Relationship row linked to its Customer through CustomerId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Crm;

public class CustomerRelationship : TenantEntity
{
    public long CustomerId { get; set; }
}
