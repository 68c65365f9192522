/*
 * Voucher of a Booking with required status and type ids; the discount request link is optional.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class Voucher : TenantEntity
{
    public long BookingId { get; set; }
    public long VoucherStatusId { get; set; }
    public long VoucherTypeId { get; set; }
    public long? PlotFileDiscountRequestId { get; set; }
}
