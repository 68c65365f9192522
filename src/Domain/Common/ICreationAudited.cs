/*
 * Creator id, nullable to match ICurrentUserService.UserId.
 */
namespace PribeVik.Domain.Common;

public interface ICreationAudited
{
    long? CreatedByUserId { get; set; }
}
