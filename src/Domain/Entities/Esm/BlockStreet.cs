/*
 * Street within a Block through BlockId; PlotFile refers to it.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class BlockStreet : TenantEntity
{
    public long BlockId { get; set; }
}
