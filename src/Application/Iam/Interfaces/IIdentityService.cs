/*
 * Identity operations scoped by tenant: email and role lookups take a tenant id, and a user is
 * added to a role by the role's id.
 */
using Microsoft.AspNetCore.Identity;
using PribeVik.Domain.Iam.Entities;

namespace PribeVik.Application.Iam.Interfaces;

public interface IIdentityService
{
    Task<User?> FindByEmailAsync(string email, long tenantId);
    Task<IdentityResult> CreateUserAsync(User user, string password);
    Task<Role?> GetRoleAsync(string name, long tenantId);
    Task<bool> CreateRoleAsync(string name, long tenantId);
    Task AddToRoleAsync(User user, long roleId);
}
