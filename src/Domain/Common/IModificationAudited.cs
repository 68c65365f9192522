/*
 * Editor id, nullable to match ICurrentUserService.UserId.
 */
namespace PribeVik.Domain.Common;

public interface IModificationAudited
{
    long? ModifiedBy { get; set; }
}
