/*
 * Creates one role-screen permission and reports the outcome as a success flag plus a message.
 */
using PribeVik.Application.Iam.Services.Roles.Dto;

namespace PribeVik.Application.Iam.Interfaces;

public interface IRoleScreenPermissionService
{
    Task<(bool IsSuccess, string Message)> CreateRoleScreenPermissionAsync(CreateRoleScreenPermissionRequestDto request);
}
