/*
 * Adds a filtered unique index on Esm.BasePriceRule so that each tenant can have at most one
 * active rule per plot size and plot use type, and drops that index on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations;

[DbContext(typeof(ApplicationDbContext))]
[Migration("20260211130000_AddBasePriceRuleUniqueActiveIndex")]
public class AddBasePriceRuleUniqueActiveIndex : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The filter leaves inactive rows out of the index, so inactive duplicates may coexist.
        // Index creation fails if active duplicates already exist.
        migrationBuilder.CreateIndex(
            name: "IX_Esm_BasePriceRule_TenantId_PlotSizeId_PlotUseTypeId",
            schema: "Esm",
            table: "BasePriceRule",
            columns: new[] { "TenantId", "PlotSizeId", "PlotUseTypeId" },
            unique: true,
            filter: "[IsActive] = 1");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropIndex(
            name: "IX_Esm_BasePriceRule_TenantId_PlotSizeId_PlotUseTypeId",
            schema: "Esm",
            table: "BasePriceRule");
    }
}
