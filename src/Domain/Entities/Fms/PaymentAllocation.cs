/*
 * Tenant-scoped entity tying an allocation to one voucher by id.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class PaymentAllocation : TenantEntity
{
    public long VoucherId { get; set; }
}
