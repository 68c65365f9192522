using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260119195008_AddRoleScreenPermission")]
    public partial class AddRoleScreenPermission : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "RoleScreenPermission",
                schema: "Iam",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RoleId = table.Column<long>(type: "bigint", nullable: false),
                    ScreenId = table.Column<long>(type: "bigint", nullable: false),
                    CanView = table.Column<bool>(type: "bit", nullable: false),
                    CanCreate = table.Column<bool>(type: "bit", nullable: false),
                    CanEdit = table.Column<bool>(type: "bit", nullable: false),
                    CanDelete = table.Column<bool>(type: "bit", nullable: false),
                    CanExport = table.Column<bool>(type: "bit", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RoleScreenPermission", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Iam_RoleScreenPermission_Iam_Role_RoleId",
                        column: x => x.RoleId,
                        principalSchema: "Iam",
                        principalTable: "Role",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Iam_RoleScreenPermission_Core_Screen_ScreenId",
                        column: x => x.ScreenId,
                        principalSchema: "Core",
                        principalTable: "Screen",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateIndex(
                name: "IX_Iam_RoleScreenPermission_RoleId",
                schema: "Iam",
                table: "RoleScreenPermission",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "IX_Iam_RoleScreenPermission_ScreenId",
                schema: "Iam",
                table: "RoleScreenPermission",
                column: "ScreenId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "RoleScreenPermission",
                schema: "Iam");
        }
    }
}
