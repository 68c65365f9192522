/*
 * Adds a nullable decimal(18,2) DownPaymentPercentage column to the Esm.PaymentPlanConfig table
 * when the migration is applied, and drops it again when it is rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260212112516_DownPaymentColumn")]
    public partial class DownPaymentColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows need no default value and get NULL when it
            // is added.
            migrationBuilder.AddColumn<decimal>(
                name: "DownPaymentPercentage",
                schema: "Esm",
                table: "PaymentPlanConfig",
                type: "decimal(18,2)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in it, so rolling back loses that
            // data.
            migrationBuilder.DropColumn(
                name: "DownPaymentPercentage",
                schema: "Esm",
                table: "PaymentPlanConfig");
        }
    }
}
