/*
 * Tenant-scoped payment of an amount in a currency. Method, bank account, party and the several
 * status lookups are optional references by id, alongside cheque, clearing and transaction
 * reference details.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class Payment : TenantEntity
{
    public string Name { get; set; } = string.Empty;
    public long? PaymentMethodId { get; set; }
    public decimal Amount { get; set; }
    public long? BankAccountId { get; set; }
    public string? BankName { get; set; }
    public DateTime? ChequeDate { get; set; }
    public string? ChequeNo { get; set; }
    public DateTime? ClearingDate { get; set; }
    /// <summary>
    /// Name and CurrencyCode start as empty strings, so they are never null in memory.
    /// </summary>
    public string CurrencyCode { get; set; } = string.Empty;
    public bool IsCredit { get; set; }
    public long? PartyId { get; set; }
    public long? PaymentClearingStatusId { get; set; }
    public DateTime PaymentDate { get; set; }
    public long? PaymentInstrumentMethodId { get; set; }
    public long? PaymentStatusId { get; set; }
    public string? TransactionRef { get; set; }
}
