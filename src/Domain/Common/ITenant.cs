/*
 * Non-nullable tenant id, like ICurrentUserService.TenantId.
 */
namespace PribeVik.Domain.Common;

public interface ITenant
{
    long TenantId { get; set; }
}
