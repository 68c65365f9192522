namespace PribeVik.Common.Dictionaries;

public record ScreenSeedData(string Code, string Name);

public record ModuleSeedData(string Code, string Name, List<ScreenSeedData> Screens);

/// <summary>
/// The modules of each area of the back end and their screens; codes are unique and are what a
/// rerun matches on.
/// </summary>
public static class ModuleDictionary
{
    public static List<ModuleSeedData> GetModules() =>
    [
        new("IAM", "Identity and Access", [new("IAM_USERS", "Users"), new("IAM_ROLES", "Roles"), new("IAM_PERMISSIONS", "Role Permissions")]),
        new("CORE", "Core", [new("CORE_COUNTRIES", "Countries"), new("CORE_DOCUMENTS", "Documents")]),
        new("TENANT", "Tenant", [new("TENANT_CONFIGURATION", "Tenant Configuration"), new("TENANT_THEME", "Theme")]),
        new("ESM", "Estate Management", [new("ESM_LANDS", "Lands"), new("ESM_PLOT_FILES", "Plot Files"), new("ESM_BOOKINGS", "Bookings"), new("ESM_VOUCHERS", "Vouchers"), new("ESM_DEALERS", "Dealers")]),
        new("FMS", "Finance", [new("FMS_PAYMENTS", "Payments"), new("FMS_GENERAL_LEDGER", "General Ledger")]),
        new("CRM", "Customers", [new("CRM_CUSTOMERS", "Customers"), new("CRM_LEADS", "Leads"), new("CRM_OPPORTUNITIES", "Opportunities")])
    ];
}
