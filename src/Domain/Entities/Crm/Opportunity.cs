/*
 * Ties a Lead to a PipelineStage through LeadId and PipelineStageId.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Crm;

public class Opportunity : TenantEntity
{
    public long LeadId { get; set; }
    public long PipelineStageId { get; set; }
}
