/*
 * Adds four request tables to the Esm schema (transfer, discount, merge and refund), each tied to
 * an existing Esm.PlotFile row, and removes them again on rollback. Up creates the tables first
 * and then one index per table on its PlotFileId column. Down only drops the four tables. The
 * tables share one column layout: an identity key, a required PlotFileId, IsActive and IsDeleted
 * flags, a CreatedDate and a TenantId. Up never creates the Esm schema or the PlotFile table, so
 * both must already exist when it runs, or the foreign keys cannot be built.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class RequestManagement : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column with seed 1 and step 1, so SQL Server assigns 1, 2, 3 and
            // so on to inserted rows. Every column here is NOT NULL, so inserts must supply
            // PlotFileId, both flags, CreatedDate and TenantId.
            migrationBuilder.CreateTable(
                name: "PlotFileTransferRequest",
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
                    // The primary key is on the identity Id alone. Neither PlotFileId nor TenantId
                    // is part of it, so one plot file can have many requests of the same kind.
                    table.PrimaryKey("PK_PlotFileTransferRequest", x => x.Id);
                    // No onDelete action is given, so the migration builder uses NoAction.
                    // Deleting a PlotFile row that still has transfer requests is rejected by the
                    // database instead of cascading.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileTransferRequest_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                });

            // Discount requests use the same columns, key and foreign key as transfer requests.
            // Only the table and constraint names differ.
            migrationBuilder.CreateTable(
                name: "PlotFileDiscountRequest",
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
                    table.PrimaryKey("PK_PlotFileDiscountRequest", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileDiscountRequest_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                });

            // Merge requests keep a single PlotFileId column like the other three tables.
            migrationBuilder.CreateTable(
                name: "PlotFileMergeRequest",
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
                    table.PrimaryKey("PK_PlotFileMergeRequest", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileMergeRequest_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                });

            // Refund requests follow the same layout, with a required reference to one PlotFile
            // row.
            migrationBuilder.CreateTable(
                name: "PlotFileRefundRequest",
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
                    table.PrimaryKey("PK_PlotFileRefundRequest", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Esm_PlotFileRefundRequest_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns on its own. This index serves lookups
            // of requests by plot file, and the NoAction check when a PlotFile row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileTransferRequest_PlotFileId",
                schema: "Esm",
                table: "PlotFileTransferRequest",
                column: "PlotFileId");

            // This is the matching PlotFileId index for discount requests.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileDiscountRequest_PlotFileId",
                schema: "Esm",
                table: "PlotFileDiscountRequest",
                column: "PlotFileId");

            // This is the matching PlotFileId index for merge requests.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileMergeRequest_PlotFileId",
                schema: "Esm",
                table: "PlotFileMergeRequest",
                column: "PlotFileId");

            // This is the last index. It runs only after all four tables exist, since each index
            // names a table created above.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFileRefundRequest_PlotFileId",
                schema: "Esm",
                table: "PlotFileRefundRequest",
                column: "PlotFileId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes and foreign keys, so Down needs no
            // separate DropIndex or DropForeignKey steps. None of the four tables references
            // another, so they can be dropped in any order.
            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileDiscountRequest");

            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileMergeRequest");

            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileRefundRequest");

            // Esm.PlotFile and the Esm schema are left in place, because this migration did not
            // create them. Any rows in the four request tables are lost on rollback.
            migrationBuilder.DropTable(
                schema: "Esm",
                name: "PlotFileTransferRequest");
        }
    }
}
