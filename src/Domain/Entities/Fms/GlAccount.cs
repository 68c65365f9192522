/*
 * Ledger account classed by GlAccountTypeId and stored as Fms.GL_Account.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class GlAccount : TenantEntity
{
    public long GlAccountTypeId { get; set; }
}
