/*
 * Lookup entity for period statuses that adds nothing to LookupEntity.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class GlPeriodStatus : LookupEntity
{
}
