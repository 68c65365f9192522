/*
 * Ownership entry of a Booking, linked through BookingId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class BookingOwnership : TenantEntity
{
    public long BookingId { get; set; }
}
