/*
 * Mapped to Esm.MapVersion and declares nothing beyond TenantEntity.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class MapVersion : TenantEntity
{
}
