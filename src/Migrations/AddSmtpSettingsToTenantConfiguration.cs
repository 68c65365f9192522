/*
 * Schema migration that adds eight non-nullable SMTP settings columns to the
 * Ten.TenantConfiguration table and removes them again on rollback. Up gives each column a
 * default, so rows already in the table get a value as soon as the column appears. Down drops the
 * same eight columns by name and schema, which discards any settings stored in them. The DbContext
 * and Migration attributes bind the class to ApplicationDbContext and supply the identifier that
 * orders it among that context's migrations.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260126074234_AddSmtpSettingsToTenantConfiguration")]
    public partial class AddSmtpSettingsToTenantConfiguration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing tenant rows receive true here, and the bit column type holds the bool.
            migrationBuilder.AddColumn<bool>(
                name: "SmtpEnableSsl",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "bit",
                nullable: false,
                defaultValue: true);

            // Because the column is non-nullable with an empty-string default, existing rows hold
            // an empty host rather than null, capped at 255 characters.
            migrationBuilder.AddColumn<string>(
                name: "SmtpHost",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "nvarchar(255)",
                maxLength: 255,
                nullable: false,
                defaultValue: "");

            // Existing rows default to true for this flag.
            migrationBuilder.AddColumn<bool>(
                name: "SmtpIsBodyHtml",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "bit",
                nullable: false,
                defaultValue: true);

            // Allows up to 500 characters, wider than the 255 of the other text columns, and
            // existing rows start with an empty string.
            migrationBuilder.AddColumn<string>(
                name: "SmtpPassword",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "nvarchar(500)",
                maxLength: 500,
                nullable: false,
                defaultValue: "");

            // Existing rows receive 465 as their port value until it is changed.
            migrationBuilder.AddColumn<int>(
                name: "SmtpPort",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "int",
                nullable: false,
                defaultValue: 465);

            migrationBuilder.AddColumn<string>(
                name: "SmtpSenderAddress",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "nvarchar(255)",
                maxLength: 255,
                nullable: false,
                defaultValue: "");

            // This is the only bool column defaulting to false, so existing rows start with it
            // off.
            migrationBuilder.AddColumn<bool>(
                name: "SmtpUseDefaultCredentials",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "SmtpUserName",
                schema: "Ten",
                table: "TenantConfiguration",
                type: "nvarchar(255)",
                maxLength: 255,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column deletes its stored values, so running Up again afterwards restores
            // only the defaults, not earlier settings.
            migrationBuilder.DropColumn(
                name: "SmtpEnableSsl",
                schema: "Ten",
                table: "TenantConfiguration");

            migrationBuilder.DropColumn(
                name: "SmtpHost",
                schema: "Ten",
                table: "TenantConfiguration");

            migrationBuilder.DropColumn(
                name: "SmtpIsBodyHtml",
                schema: "Ten",
                table: "TenantConfiguration");

            migrationBuilder.DropColumn(
                name: "SmtpPassword",
                schema: "Ten",
                table: "TenantConfiguration");

            migrationBuilder.DropColumn(
                name: "SmtpPort",
                schema: "Ten",
                table: "TenantConfiguration");

            migrationBuilder.DropColumn(
                name: "SmtpSenderAddress",
                schema: "Ten",
                table: "TenantConfiguration");

            migrationBuilder.DropColumn(
                name: "SmtpUseDefaultCredentials",
                schema: "Ten",
                table: "TenantConfiguration");

            // Down removes exactly the eight columns Up added, so each AddColumn needs a matching
            // DropColumn here for a rollback to return the table to its prior shape.
            migrationBuilder.DropColumn(
                name: "SmtpUserName",
                schema: "Ten",
                table: "TenantConfiguration");
        }
    }
}
