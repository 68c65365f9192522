/*
 * Tenant-scoped join row linking one user to one role by id.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Iam.Entities;

public class UserRole : TenantEntity
{
    public long UserId { get; set; }
    public long RoleId { get; set; }
}
