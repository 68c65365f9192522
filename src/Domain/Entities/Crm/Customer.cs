/*
 * Crm customer; addresses, contacts, relationships and bookings refer to it by CustomerId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Crm;

public class Customer : TenantEntity
{
}
