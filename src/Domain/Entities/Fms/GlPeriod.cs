/*
 * Tenant-scoped period entity holding only the id of its status lookup.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class GlPeriod : TenantEntity
{
    public long GlPeriodStatusId { get; set; }
}
