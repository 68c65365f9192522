/*
 * Per-tenant theme, holding the app and layout settings as JSON text.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Ten.Entities;

public class TenantThemeConfiguration : TenantEntity
{
    public string AppConfig { get; set; } = string.Empty;
    public string LayoutConfig { get; set; } = string.Empty;
}
