/*
 * Line of a GlJournal, posted against one GlAccount by id.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Fms;

public class GlJournalLine : TenantEntity
{
    public long GlJournalId { get; set; }
    public long GlAccountId { get; set; }
}
