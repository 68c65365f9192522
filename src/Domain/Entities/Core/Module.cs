/*
 * Module row with Name and Code, stored in Core.Module.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Core;

public class Module : TenantEntity
{
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
}
