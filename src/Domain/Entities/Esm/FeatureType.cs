/*
 * Lookup that also carries Code, seeded from FeatureTypeDictionary code and name pairs.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class FeatureType : LookupEntity
{
    public string Code { get; set; } = string.Empty;
}
