/*
 * Booking request tied to one PlotFile through PlotFileId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFileBookingRequest : TenantEntity
{
    public long PlotFileId { get; set; }
}
