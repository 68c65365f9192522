/*
 * Merge request that references one PlotFile through PlotFileId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFileMergeRequest : TenantEntity
{
    public long PlotFileId { get; set; }
}
