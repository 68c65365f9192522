using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class PlotFileBookingRequest : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback drops the whole table in the "Esm" schema, so any stored booking requests
            // are lost.
            migrationBuilder.DropTable(
                name: "PlotFileBookingRequest",
                schema: "Esm");
        }
    }
}
