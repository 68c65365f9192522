/*
 * Books one PlotFile for one Customer; vouchers and ownerships refer to it.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class Booking : TenantEntity
{
    public long PlotFileId { get; set; }
    public long CustomerId { get; set; }
}
