/*
 * Refund request tied to one PlotFile through PlotFileId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFileRefundRequest : TenantEntity
{
    public long PlotFileId { get; set; }
}
