/*
 * A tenant itself, whose id the TenantId of tenant-scoped rows refers to. It derives from
 * BaseEntity rather than TenantEntity, so it belongs to no tenant of its own.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Ten.Entities;

public class Tenant : BaseEntity
{
    public string Name { get; set; } = string.Empty;
    public string TenantCode { get; set; } = string.Empty;
    public string PrimaryDomain { get; set; } = string.Empty;
    public string DataIsolationMode { get; set; } = string.Empty;
    public string Locale { get; set; } = string.Empty;
    public string Region { get; set; } = string.Empty;
    public string TimeZone { get; set; } = string.Empty;
    public long? CreatedBy { get; set; }
    public string? EncryptedCode { get; set; }
}
