/*
 * Discount request on one PlotFile; Voucher may point to it.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFileDiscountRequest : TenantEntity
{
    public long PlotFileId { get; set; }
}
