/*
 * Allocates a PlotFile to a user through PlotFileId and UserId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFileUserAllocation : TenantEntity
{
    public long PlotFileId { get; set; }
    public long UserId { get; set; }
}
