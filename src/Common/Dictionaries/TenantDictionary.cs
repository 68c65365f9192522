/*
 * Seed definitions for tenants: a settings class and a method that builds a new dictionary on
 * every call. Each key equals the TenantCode of its entry, and UserDictionary uses the same keys
 * for each tenant's admin.
 */
namespace PribeVik.Common.Dictionaries;

public class TenantSeedData
{
    public string Name { get; set; } = string.Empty;
    public string TenantCode { get; set; } = string.Empty;
    public string PrimaryDomain { get; set; } = string.Empty;
    /// <summary>
    /// Both seeded tenants use Shared.
    /// </summary>
    public string DataIsolationMode { get; set; } = string.Empty;
    public string Locale { get; set; } = string.Empty;
    public string Region { get; set; } = string.Empty;
    public string TimeZone { get; set; } = string.Empty;

    // Mail settings of the tenant's own; each one left null falls back to the SmtpSettings section.
    public string? SmtpSenderAddress { get; set; }
    public string? SmtpUserName { get; set; }
    public string? SmtpPassword { get; set; }
    public string? SmtpHost { get; set; }
    /// <summary>
    /// Nullable, so an unset port or flag can be told apart from 0 or false.
    /// </summary>
    public int? SmtpPort { get; set; }
    public bool? SmtpEnableSsl { get; set; }
    public bool? SmtpUseDefaultCredentials { get; set; }
    public bool? SmtpIsBodyHtml { get; set; }
}

/// <summary>
/// The tenants that seeding creates, keyed by tenant code.
/// </summary>
public static class TenantDictionary
{
    /// <summary>
    /// PRIBEVIK sets the sender, user name, host, port 587 and SSL, and leaves the password and the
    /// last two flags null. GREENVALLEY sets no mail field, so all of its values come from the
    /// SmtpSettings section.
    /// </summary>
    public static Dictionary<string, TenantSeedData> GetTenants() => new()
    {
        ["PRIBEVIK"] = new TenantSeedData
        {
            Name = "PribeVik Estates",
            TenantCode = "PRIBEVIK",
            PrimaryDomain = "pribevik.example",
            DataIsolationMode = "Shared",
            Locale = "en-US",
            Region = "Default",
            TimeZone = "UTC",
            SmtpSenderAddress = "no-reply@pribevik.example",
            SmtpUserName = "no-reply@pribevik.example",
            SmtpHost = "smtp.pribevik.example",
            SmtpPort = 587,
            SmtpEnableSsl = true
        },
        ["GREENVALLEY"] = new TenantSeedData
        {
            Name = "Green Valley Housing",
            TenantCode = "GREENVALLEY",
            PrimaryDomain = "greenvalley.example",
            DataIsolationMode = "Shared",
            Locale = "en-US",
            Region = "Default",
            TimeZone = "UTC"
        }
    };
}
