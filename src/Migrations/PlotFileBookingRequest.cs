/*
 * Adds the Esm.PlotFileBookingRequest table, whose rows each point at a row of Esm.PlotFile, and
 * Down removes it. Up creates the table with its key and foreign key, then indexes that foreign
 * key column.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class PlotFileBookingRequest : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity starting at 1 and stepping by 1, so inserts omit it; every other
            // column is non-nullable and needs a value.
            migrationBuilder.CreateTable(
                name: "PlotFileBookingRequest",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PlotFileId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PlotFileBookingRequest", x => x.Id);
                    // Each PlotFileId must match an existing PlotFile Id, so the plot file row
                    // must exist first.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileBookingRequest_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns by itself, so lookups of requests by
            // plot file rely on this index.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileBookingRequest_PlotFileId",
                schema: "Esm",
                table: "PlotFileBookingRequest",
                column: "PlotFileId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its keys and index.
            migrationBuilder.DropTable(
                name: "PlotFileBookingRequest",
                schema: "Esm");
        }
    }
}
