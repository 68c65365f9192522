/*
 * Applies an Entity Framework Core migration that links Esm.PlotFile rows to Esm.BasePriceRule. Up
 * adds a nullable BasePriceRuleId column, indexes it, and then adds a foreign key to
 * BasePriceRule.Id; Down undoes these three steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable
namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260211125841_crm_plotf-file1")]
    public partial class crm_plotffile1 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing PlotFile rows stay valid and hold NULL until a
            // rule is assigned.
            migrationBuilder.AddColumn<long>(
                name: "BasePriceRuleId",
                schema: "Esm",
                table: "PlotFile",
                type: "bigint",
                nullable: true);
            // The index speeds lookups and joins of plot files by their price rule.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFile_BasePriceRuleId",
                schema: "Esm",
                table: "PlotFile",
                column: "BasePriceRuleId");
            // Every non-null BasePriceRuleId must match an existing BasePriceRule.Id, while NULL
            // values pass the check.
            migrationBuilder.AddForeignKey(
                name: "FK_Esm_PlotFile_Esm_BasePriceRule_BasePriceRuleId",
                schema: "Esm",
                table: "PlotFile",
                column: "BasePriceRuleId",
                principalSchema: "Esm",
                principalTable: "BasePriceRule",
                principalColumn: "Id");
        }
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is removed first because the column cannot be dropped while a foreign
            // key still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Esm_PlotFile_Esm_BasePriceRule_BasePriceRuleId",
                schema: "Esm",
                table: "PlotFile");
            migrationBuilder.DropIndex(
                name: "IX_Esm_PlotFile_BasePriceRuleId",
                schema: "Esm",
                table: "PlotFile");
            // Dropping the column discards any stored rule links, and running Up again brings it
            // back with every value NULL.
            migrationBuilder.DropColumn(
                name: "BasePriceRuleId",
                schema: "Esm",
                table: "PlotFile");
        }
    }
}
