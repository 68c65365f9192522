/*
 * Gives the acting user and tenant, with a mock user that can be set and cleared.
 */
namespace PribeVik.Application.Iam.Interfaces;

public interface ICurrentUserService
{
    /// <summary>
    /// Nullable because a request may carry no user.
    /// </summary>
    long? UserId { get; }
    long TenantId { get; }
    void SetMockUser(long userId, long tenantId);
    void ClearMockUser();
}
