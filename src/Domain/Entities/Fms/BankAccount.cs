/*
 * Bank account classed by BankAccountTypeId and stored in Fms.BankAccount.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class BankAccount : TenantEntity
{
    public long BankAccountTypeId { get; set; }
}
