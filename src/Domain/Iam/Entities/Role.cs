/*
 * Tenant-scoped role that IdentityService finds by name within one tenant.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Iam.Entities;

public class Role : TenantEntity
{
    public string Name { get; set; } = string.Empty;
}
