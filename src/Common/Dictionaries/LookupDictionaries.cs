/*
 * Static seed lists for the lookup tables, one class per lookup type. Each Get method builds a new
 * List from a collection expression on every call, so a caller that edits its list leaves the next
 * call's list unaffected. Most entries carry only a name; feature types add a code and plot use
 * types add a sellable flag. Names never repeat within one list, and each list keeps the order
 * written here.
 */
namespace PribeVik.Common.Dictionaries;

// The per-tenant lookup lists that seeding adds; an entry is matched by Name (feature types by Code).
public record LookupSeedData(string Name);

/// <summary>
/// Code is the upper-case, underscore form and Name is the display form; for example, CORNER pairs
/// with Corner.
/// </summary>
public record FeatureTypeSeedData(string Code, string Name);

/// <summary>
/// The flag is carried into PlotUseType.IsSellable.
/// </summary>
public record PlotUseTypeSeedData(string Name, bool IsSellable);

public static class VoucherTypeDictionary
{
    public static List<LookupSeedData> GetVoucherTypes() => [new("Booking"), new("Installment"), new("Transfer Fee")];
}

public static class VoucherStatusDictionary
{
    /// <summary>
    /// Pending also appears in the booking and clearing status lists; they seed separate tables, so
    /// there is no clash.
    /// </summary>
    public static List<LookupSeedData> GetVoucherStatuses() => [new("Pending"), new("Paid"), new("Cancelled")];
}

public static class PaymentMethodDictionary
{
    /// <summary>
    /// Cash and Cheque also appear among the payment instrument methods, but that list seeds
    /// Fms.PaymentInstrumentMethod, a separate table from Fms.PaymentMethod.
    /// </summary>
    public static List<LookupSeedData> GetPaymentMethods() => [new("Cash"), new("Cheque"), new("Bank Transfer")];
}

public static class CustomerTypeDictionary
{
    public static List<LookupSeedData> GetCustomerTypes() => [new("Individual"), new("Company")];
}

public static class OwnershipRoleDictionary
{
    public static List<LookupSeedData> GetOwnershipRoles() => [new("Owner"), new("Co-Owner"), new("Nominee")];
}

public static class PremiumModeDictionary
{
    public static List<LookupSeedData> GetPremiumModes() => [new("Percentage"), new("Fixed Amount")];
}

public static class PlotFileStatusDictionary
{
    public static List<LookupSeedData> GetPlotFileStatuses() => [new("Available"), new("Booked"), new("Allotted"), new("Cancelled")];
}

public static class BookingStatusDictionary
{
    public static List<LookupSeedData> GetBookingStatuses() => [new("Pending"), new("Confirmed"), new("Cancelled")];
}

public static class PlotFaceDirectionDictionary
{
    public static List<LookupSeedData> GetPlotFaceDirections() => [new("North"), new("South"), new("East"), new("West")];
}

public static class ContactTypeSeedDictionary
{
    public static List<LookupSeedData> GetContactTypes() => [new("Mobile"), new("Email"), new("Landline")];
}

public static class AddressTypeSeedDictionary
{
    public static List<LookupSeedData> GetAddressTypes() => [new("Permanent"), new("Mailing")];
}

public static class RelationshipTypeSeedDictionary
{
    public static List<LookupSeedData> GetRelationshipTypes() => [new("Father"), new("Spouse"), new("Next of Kin")];
}

public static class BankAccountTypeDictionary
{
    public static List<LookupSeedData> GetBankAccountTypes() => [new("Current"), new("Savings")];
}

public static class PaymentInstrumentMethodDictionary
{
    public static List<LookupSeedData> GetPaymentInstrumentMethods() => [new("Cash"), new("Cheque"), new("Pay Order"), new("Online Transfer")];
}

public static class PaymentClearingStatusDictionary
{
    public static List<LookupSeedData> GetPaymentClearingStatuses() => [new("Pending"), new("Cleared"), new("Bounced")];
}

public static class PaymentStatusDictionary
{
    public static List<LookupSeedData> GetPaymentStatuses() => [new("Received"), new("Reversed")];
}

public static class GlAccountTypeDictionary
{
    /// <summary>
    /// The five account classes that GlAccount.GlAccountTypeId chooses among.
    /// </summary>
    public static List<LookupSeedData> GetGlAccountTypes() => [new("Asset"), new("Liability"), new("Equity"), new("Income"), new("Expense")];
}

public static class GlPeriodStatusDictionary
{
    public static List<LookupSeedData> GetGlPeriodStatuses() => [new("Open"), new("Closed")];
}

public static class GlJournalSourceTypeDictionary
{
    public static List<LookupSeedData> GetGlJournalSourceTypes() => [new("Payment"), new("Voucher"), new("Manual")];
}

public static class GlJournalStatusDictionary
{
    /// <summary>
    /// Reversed also names a payment status; the two lists seed different tables.
    /// </summary>
    public static List<LookupSeedData> GetGlJournalStatuses() => [new("Draft"), new("Posted"), new("Reversed")];
}

public static class FeatureTypeDictionary
{
    /// <summary>
    /// Three codes, each paired with its display name.
    /// </summary>
    public static List<FeatureTypeSeedData> GetFeatureTypes() => [new("CORNER", "Corner"), new("PARK_FACING", "Park Facing"), new("MAIN_ROAD", "Main Road")];
}

public static class PlotUseTypeDictionary
{
    /// <summary>
    /// Amenity is the only use type whose flag is false; Residential and Commercial are sellable.
    /// </summary>
    public static List<PlotUseTypeSeedData> GetPlotUseTypes() => [new("Residential", true), new("Commercial", true), new("Amenity", false)];
}
