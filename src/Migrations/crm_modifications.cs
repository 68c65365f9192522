/*
 * Builds the CRM part of the database schema and tears it down again. Up creates four tables in
 * the Crm schema: Pipeline, PipelineStage, Lead and Opportunity. Each table is created after the
 * tables its foreign keys point at, and the indexes on those key columns come last. Down drops the
 * tables in the reverse order, so no table is removed while another still references it. All four
 * tables share the same identity Id, IsActive, IsDeleted, CreatedDate and TenantId columns.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    public partial class crm_modifications : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Pipeline has no foreign keys, so it is created first and PipelineStage can then
            // reference it. The "1, 1" identity makes SQL Server assign Ids starting at 1 and
            // stepping by 1. The other columns are non-null, so every insert must supply them.
            migrationBuilder.CreateTable(
                name: "Pipeline",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Pipeline", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "PipelineStage",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PipelineId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PipelineStage", x => x.Id);
                    // No onDelete argument is passed, so EF Core uses its NoAction default.
                    // Deleting a Pipeline row that still has stages is then rejected by the
                    // database rather than cascading.
                    table.ForeignKey(
                        name: "FK_Crm_PipelineStage_Crm_Pipeline_PipelineId",
                        column: x => x.PipelineId,
                        principalSchema: "Crm",
                        principalTable: "Pipeline",
                        principalColumn: "Id");
                });

            // Lead stands alone, but it must exist before Opportunity is created, because
            // Opportunity's LeadId key refers to it.
            migrationBuilder.CreateTable(
                name: "Lead",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lead", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Opportunity",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LeadId = table.Column<long>(type: "bigint", nullable: false),
                    PipelineStageId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Opportunity", x => x.Id);
                    // LeadId and PipelineStageId are both non-nullable, so every opportunity must
                    // point at an existing lead and an existing stage. As with PipelineStage, both
                    // keys use NoAction on delete.
                    table.ForeignKey(
                        name: "FK_Crm_Opportunity_Crm_Lead_LeadId",
                        column: x => x.LeadId,
                        principalSchema: "Crm",
                        principalTable: "Lead",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Crm_Opportunity_Crm_PipelineStage_PipelineStageId",
                        column: x => x.PipelineStageId,
                        principalSchema: "Crm",
                        principalTable: "PipelineStage",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns by itself, so each key column gets its
            // own index. These indexes are non-unique, which lets one pipeline have many stages.
            // They are created only after all four tables exist.
            migrationBuilder.CreateIndex(
                name: "IX_Crm_PipelineStage_PipelineId",
                schema: "Crm",
                table: "PipelineStage",
                column: "PipelineId");


            migrationBuilder.CreateIndex(
                name: "IX_Crm_Opportunity_LeadId",
                schema: "Crm",
                table: "Opportunity",
                column: "LeadId");

            migrationBuilder.CreateIndex(
                name: "IX_Crm_Opportunity_PipelineStageId",
                schema: "Crm",
                table: "Opportunity",
                column: "PipelineStageId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Opportunity references both Lead and PipelineStage, so it has to be dropped first.
            // Dropping a referenced table while its foreign key still exists would fail.
            migrationBuilder.DropTable(
                name: "Opportunity",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "Lead",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "PipelineStage",
                schema: "Crm");

            // Pipeline is dropped last because PipelineStage referenced it. Dropping a table also
            // removes its indexes and constraints, so no separate DropIndex calls are needed here.
            migrationBuilder.DropTable(
                name: "Pipeline",
                schema: "Crm");
        }
    }
}
