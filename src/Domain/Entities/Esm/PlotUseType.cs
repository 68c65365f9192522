/*
 * Lookup with IsSellable, seeded from PlotUseTypeDictionary name and flag pairs.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PlotUseType : LookupEntity
{
    public bool IsSellable { get; set; }
}
