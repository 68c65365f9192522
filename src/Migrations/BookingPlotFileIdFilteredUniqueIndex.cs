/*
 * Swaps the unique index on Booking.PlotFileId in the Esm schema for a filtered one, so that only
 * rows with IsDeleted equal to 0 must have distinct values; Down puts back the unfiltered unique
 * index.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260213150156_BookingPlotFileIdFilteredUniqueIndex")]
    public partial class BookingPlotFileIdFilteredUniqueIndex : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old index is dropped first because the new index reuses the same name.
            migrationBuilder.DropIndex(
                name: "IX_Esm_Booking_PlotFileId",
                table: "Booking",
                schema: "Esm");

            // With the filter, soft-deleted rows no longer count: two deleted rows and one live
            // row may share a PlotFileId, but two live rows may not.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Booking_PlotFileId",
                table: "Booking",
                column: "PlotFileId",
                schema: "Esm",
                unique: true,
                filter: "[IsDeleted] = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Esm_Booking_PlotFileId",
                table: "Booking",
                schema: "Esm");

            // If deleted and live rows share a PlotFileId when rolling back, creating this
            // unfiltered unique index fails on the duplicates.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Booking_PlotFileId",
                table: "Booking",
                column: "PlotFileId",
                schema: "Esm",
                unique: true);
        }
    }
}
