/*
 * Schema migration that adds the Esm.PlotFileUserAllocation table, which links plot files to users
 * within a tenant and carries active and deleted flags and a creation date. Up creates the table
 * with an identity key, foreign keys to Esm.PlotFile and Iam.User, and an index on each of those
 * key columns. Down drops the table again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260121093000_allocation")]
    public partial class allocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "PlotFileUserAllocation",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PlotFileId = table.Column<long>(type: "bigint", nullable: false),
                    UserId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PlotFileUserAllocation", x => x.Id);
                    // No onDelete action is given, so a plot file that still has allocation rows
                    // cannot be deleted until those rows are removed.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileUserAllocation_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                    // This key crosses schemas, because users live in Iam rather than Esm; the
                    // same delete rule holds for users with allocations.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileUserAllocation_Iam_User_UserId",
                        column: x => x.UserId,
                        principalSchema: "Iam",
                        principalTable: "User",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns by itself, so each key column gets its
            // own index for joins and for the checks made when a referenced row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileUserAllocation_PlotFileId",
                schema: "Esm",
                table: "PlotFileUserAllocation",
                column: "PlotFileId");

            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileUserAllocation_UserId",
                schema: "Esm",
                table: "PlotFileUserAllocation",
                column: "UserId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes its indexes and foreign keys with it, while the
            // referenced PlotFile and User tables are left untouched.
            migrationBuilder.DropTable(
                name: "PlotFileUserAllocation",
                schema: "Esm");
        }
    }
}
