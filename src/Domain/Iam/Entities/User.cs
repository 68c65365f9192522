/*
 * Tenant-scoped login account. IdentityService finds it by comparing an upper-cased email with
 * NormalizedEmail inside one tenant, and CreateUserAsync fills PasswordHash with a hash of the
 * given password.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Iam.Entities;

public class User : TenantEntity
{
    public string Email { get; set; } = string.Empty;
    public string UserName { get; set; } = string.Empty;
    public string NormalizedEmail { get; set; } = string.Empty;
    public string NormalizedUserName { get; set; } = string.Empty;
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public bool EmailConfirmed { get; set; }
    public string? SecurityStamp { get; set; }
    public string? PasswordHash { get; set; }
}
