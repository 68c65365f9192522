/*
 * Screen row in Core.Screen; ModuleId points to the Module that owns it.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Core;

public class Screen : TenantEntity
{
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public long ModuleId { get; set; }
}
