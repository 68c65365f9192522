using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    public partial class crm_modifications : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped from dependents to the tables they reference, so moving a drop
            // earlier can make SQL Server reject it over a remaining foreign key.
            migrationBuilder.DropTable(
                name: "Opportunity",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "Lead",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "PipelineStage",
                schema: "Crm");

            // Pipeline goes last because stages belong to it.
            migrationBuilder.DropTable(
                name: "Pipeline",
                schema: "Crm");
        }
    }
}
