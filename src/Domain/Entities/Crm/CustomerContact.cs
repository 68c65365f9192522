/*
 * Contact row linked to its Customer through CustomerId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Crm;

public class CustomerContact : TenantEntity
{
    public long CustomerId { get; set; }
}
