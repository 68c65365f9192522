/*
 * DownPaymentPercentage is a nullable decimal, so a plan may leave it unset.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Entities.Esm;

public class PaymentPlanConfig : TenantEntity
{
    public decimal? DownPaymentPercentage { get; set; }
}
