/*
 * Price rule keyed by PlotSizeId and PlotUseTypeId; PlotFile may reference it.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class BasePriceRule : TenantEntity
{
    public long PlotSizeId { get; set; }
    public long PlotUseTypeId { get; set; }
}
