using PribeVik.Persistence;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace PribeVik.Persistence.Migrations;

[DbContext(typeof(ApplicationDbContext))]
[Migration("20260224105222_RequestManagementDiscount")]
public partial class RequestManagementDiscount : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<long>(
            name: "PlotFileDiscountRequestId",
            schema: "Esm",
            table: "Voucher",
            type: "bigint",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_Esm_Voucher_PlotFileDiscountRequestId",
            schema: "Esm",
            table: "Voucher",
            column: "PlotFileDiscountRequestId");

        migrationBuilder.AddForeignKey(
            name: "FK_Esm_Voucher_Esm_PlotFileDiscountRequest_PlotFileDiscountRequestId",
            schema: "Esm",
            table: "Voucher",
            column: "PlotFileDiscountRequestId",
            principalSchema: "Esm",
            principalTable: "PlotFileDiscountRequest",
            principalColumn: "Id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropForeignKey(
            name: "FK_Esm_Voucher_Esm_PlotFileDiscountRequest_PlotFileDiscountRequestId",
            schema: "Esm",
            table: "Voucher");

        migrationBuilder.DropIndex(
            name: "IX_Esm_Voucher_PlotFileDiscountRequestId",
            schema: "Esm",
            table: "Voucher");

        migrationBuilder.DropColumn(
            name: "PlotFileDiscountRequestId",
            schema: "Esm",
            table: "Voucher");
    }
}
