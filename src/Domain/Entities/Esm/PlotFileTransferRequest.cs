/*
 * Transfer request on a PlotFile; CustomerNextOfKinId is optional and may be null.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotFileTransferRequest : TenantEntity
{
    public long PlotFileId { get; set; }
    public long? CustomerNextOfKinId { get; set; }
}
