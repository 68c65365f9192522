/*
 * Persists a role's permissions on one screen. The flags are copied one by one from a request, and
 * the outcome is reported as a success flag with a message.
 */
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Application.Iam.Services.Roles.Dto;
using PribeVik.Domain.Iam.Entities;

namespace PribeVik.Persistence
{
    public class RoleScreenPermissionService : IRoleScreenPermissionService
    {
        private readonly ApplicationDbContext _context;

        public RoleScreenPermissionService(ApplicationDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Saves the permission; its tenant is the current user's, stamped by the save.
        /// </summary>
        public async Task<(bool IsSuccess, string Message)> CreateRoleScreenPermissionAsync(CreateRoleScreenPermissionRequestDto request)
        {
            // Each call adds a new row, and no earlier row for the same role and screen is looked
            // up first.
            await _context.RoleScreenPermissions.AddAsync(new RoleScreenPermission
            {
                RoleId = request.RoleId,
                ScreenId = request.ScreenId,
                CanView = request.CanView,
                CanCreate = request.CanCreate,
                CanEdit = request.CanEdit,
                CanDelete = request.CanDelete,
                CanExport = request.CanExport,
                IsActive = request.IsActive
            });
            await _context.SaveChangesAsync();
            // Once the save returns, the result is always success; a save that fails throws
            // instead of returning false.
            return (true, "Role screen permission created.");
        }
    }
}
