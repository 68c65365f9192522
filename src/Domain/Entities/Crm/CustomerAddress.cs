/*
 * Address row linked to its Customer through CustomerId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Crm;

public class CustomerAddress : TenantEntity
{
    public long CustomerId { get; set; }
}
