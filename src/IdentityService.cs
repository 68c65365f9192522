/*
 * Reads and writes users, roles and user-role links through the relational context, and every
 * lookup is confined to one tenant. Each write saves at once. So a user created by CreateUserAsync
 * already has its database id when AddToRoleAsync links it to a role. New roles and links are
 * marked active.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Domain.Iam.Entities;

namespace PribeVik.Persistence
{
    /// <summary>
    /// Users and roles of one tenant, kept in the relational context.
    /// </summary>
    public class IdentityService : IIdentityService
    {
        private readonly ApplicationDbContext _context;

        public IdentityService(ApplicationDbContext context)
        {
            _context = context;
        }

        public Task<User?> FindByEmailAsync(string email, long tenantId)
        {
            // Upper-cases with the invariant culture so the match ignores case; a user is found
            // only if NormalizedEmail was stored upper-cased the same way.
            var normalizedEmail = email.ToUpperInvariant();
            return _context.Users.FirstOrDefaultAsync(u => u.NormalizedEmail == normalizedEmail && u.TenantId == tenantId);
        }

        /// <summary>
        /// Stores the user with the password hashed, never the password itself.
        /// </summary>
        public async Task<IdentityResult> CreateUserAsync(User user, string password)
        {
            // PasswordHasher salts each hash, so the same password hashes differently every time
            // and must be checked with VerifyHashedPassword, as StartTests does.
            user.PasswordHash = new PasswordHasher<User>().HashPassword(user, password);
            await _context.Users.AddAsync(user);
            await _context.SaveChangesAsync();
            return IdentityResult.Success;
        }

        public Task<Role?> GetRoleAsync(string name, long tenantId)
        {
            return _context.Roles.FirstOrDefaultAsync(r => r.Name == name && r.TenantId == tenantId);
        }

        public async Task<bool> CreateRoleAsync(string name, long tenantId)
        {
            await _context.Roles.AddAsync(new Role { Name = name, TenantId = tenantId, IsActive = true });
            // True when the save wrote at least one row.
            return await _context.SaveChangesAsync() > 0;
        }

        public async Task AddToRoleAsync(User user, long roleId)
        {
            // Reads user.Id, so the user must already be saved; the link takes the user's own
            // tenant rather than a separate one.
            await _context.UserRoles.AddAsync(new UserRole { UserId = user.Id, RoleId = roleId, TenantId = user.TenantId, IsActive = true });
            await _context.SaveChangesAsync();
        }
    }
}
