/*
 * Drops the StreetNo column from Esm.PlotFile, and on rollback adds it back as a required text
 * column.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations;

public class RemoveStreetNoFromPlotFile : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "StreetNo",
            schema: "Esm",
            table: "PlotFile");
    }

    /// <summary>
    /// Rows that already exist get the default value instead of their former values.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<string>(
            name: "StreetNo",
            schema: "Esm",
            table: "PlotFile",
            type: "nvarchar(max)",
            nullable: false,
            defaultValue: "");
    }
}
