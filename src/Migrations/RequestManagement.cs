using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class RequestManagement : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses this migration by dropping the four request tables in the Esm schema;
            // any rows stored in them are lost, and re-applying Up recreates the tables empty.
            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileDiscountRequest");

            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileMergeRequest");

            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileRefundRequest");

            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileTransferRequest");
        }
    }
}
