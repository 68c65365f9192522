/*
 * Link row that pairs a Dealer with a user by their ids.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class DealerUser : TenantEntity
{
    public long DealerId { get; set; }
    public long UserId { get; set; }
}
