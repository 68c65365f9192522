/*
 * Request for one permission row: a role id, a screen id, five per-action flags and an active
 * flag.
 */
namespace PribeVik.Application.Iam.Services.Roles.Dto;

public class CreateRoleScreenPermissionRequestDto
{
    public long RoleId { get; set; }
    public long ScreenId { get; set; }
    public bool CanView { get; set; }
    public bool CanCreate { get; set; }
    public bool CanEdit { get; set; }
    public bool CanDelete { get; set; }
    public bool CanExport { get; set; }
    public bool IsActive { get; set; }
}
