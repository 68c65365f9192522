using PribeVik.Persistence;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260224175601_nextOfKinInTransfer")]
    public partial class nextOfKinInTransfer : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<long>(
                name: "CustomerNextOfKinId",
                schema: "Esm",
                table: "PlotFileTransferRequest",
                type: "bigint",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileTransferRequest_CustomerNextOfKinId",
                schema: "Esm",
                table: "PlotFileTransferRequest",
                column: "CustomerNextOfKinId");

            migrationBuilder.AddForeignKey(
                name: "FK_Esm_PlotFileTransferRequest_Crm_CustomerRelationship_CustomerNextOfKinId",
                schema: "Esm",
                table: "PlotFileTransferRequest",
                column: "CustomerNextOfKinId",
                principalSchema: "Crm",
                principalTable: "CustomerRelationship",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Esm_PlotFileTransferRequest_Crm_CustomerRelationship_CustomerNextOfKinId",
                schema: "Esm",
                table: "PlotFileTransferRequest");

            migrationBuilder.DropIndex(
                name: "IX_Esm_PlotFileTransferRequest_CustomerNextOfKinId",
                schema: "Esm",
                table: "PlotFileTransferRequest");

            migrationBuilder.DropColumn(
                name: "CustomerNextOfKinId",
                schema: "Esm",
                table: "PlotFileTransferRequest");
        }
    }
}
