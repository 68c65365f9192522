/*
 * Stage of a Pipeline, linked by PipelineId; Opportunity points here.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Crm;

public class PipelineStage : TenantEntity
{
    public long PipelineId { get; set; }
}
