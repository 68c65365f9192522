using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using PribeVik.Persistence;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260129142443_AddEncryptedCodeToTenant")]
    public partial class AddEncryptedCodeToTenant : Migration
    {
        /// <summary>
        /// Applying the migration adds EncryptedCode to Ten.Tenant as a nullable column, so
        /// existing tenant rows stay valid with null there.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The maxLength of 500 matches the nvarchar(500) column type.
            migrationBuilder.AddColumn<string>(
                name: "EncryptedCode",
                table: "Tenant",
                type: "nvarchar(500)",
                maxLength: 500,
                schema: "Ten",
                nullable: true);
        }

        /// <summary>
        /// Rolling back undoes Up by removing the same column.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any EncryptedCode values already stored.
            migrationBuilder.DropColumn(
                name: "EncryptedCode",
                table: "Tenant",
                schema: "Ten");
        }
    }
}
