/*
 * Seed admin accounts: a settings class and a method that builds a new dictionary on every call,
 * keyed like TenantDictionary.GetTenants.
 */
namespace PribeVik.Common.Dictionaries;

public class UserSeedData
{
    public string Email { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
}

/// <summary>
/// The admin of each tenant, keyed by tenant code.
/// </summary>
public static class UserDictionary
{
    /// <summary>
    /// The two entries share the same first and last name and differ only by email.
    /// </summary>
    public static Dictionary<string, UserSeedData> GetUsers() => new()
    {
        ["PRIBEVIK"] = new UserSeedData { Email = "admin@pribevik.example", Password = "Admin@12345", FirstName = "System", LastName = "Admin" },
        ["GREENVALLEY"] = new UserSeedData { Email = "admin@greenvalley.example", Password = "Admin@12345", FirstName = "System", LastName = "Admin" }
    };
}
