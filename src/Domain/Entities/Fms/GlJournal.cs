/*
 * Journal in a GlPeriod with required source type and status ids, stored as Fms.GL_Journal.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class GlJournal : TenantEntity
{
    public long GlPeriodId { get; set; }
    public long GlJournalSourceTypeId { get; set; }
    public long GlJournalStatusId { get; set; }
}
