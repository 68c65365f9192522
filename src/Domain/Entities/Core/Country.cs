/*
 * Reference row on BaseEntity rather than TenantEntity, mapped to Core.Country.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Core;

public class Country : BaseEntity
{
}
