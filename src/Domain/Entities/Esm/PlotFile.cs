/*
 * Plot record: the street, status, size and use type ids are required; only BasePriceRuleId is
 * optional.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFile : TenantEntity
{
    public long BlockStreetId { get; set; }
    public long PlotFileStatusId { get; set; }
    public long PlotSizeId { get; set; }
    public long PlotUseTypeId { get; set; }
    public long? BasePriceRuleId { get; set; }
}
