/*
 * Removes the StreetNo column from the Esm.PlotFile table when applied, and re-creates it as a
 * required nvarchar(max) column when rolled back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260207194019_removeStreetNo")]
    public partial class removeStreetNo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes every stored StreetNo value, and Down restores only the
            // empty column.
            migrationBuilder.DropColumn(
                name: "StreetNo",
                table: "PlotFile",
                schema: "Esm");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need the supplied default for the add
            // to succeed.
            migrationBuilder.AddColumn<string>(
                name: "StreetNo",
                table: "PlotFile",
                schema: "Esm",
                type: "nvarchar(max)",
                nullable: false,
                defaultValue: "");
        }
    }
}
