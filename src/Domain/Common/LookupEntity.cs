namespace PribeVik.Domain.Common;

/// <summary>
/// A per-tenant lookup list entry, seeded from the lists in PribeVik.Common.Dictionaries.
/// </summary>
public class LookupEntity : TenantEntity
{
    public string Name { get; set; } = string.Empty;
}
