namespace PribeVik.Domain.Common;

/// <summary>
/// A relational record owned by one tenant; a TenantId left at 0 is stamped from the current user on insert.
/// </summary>
public class TenantEntity : BaseEntity, ITenant
{
    public long TenantId { get; set; }
}
