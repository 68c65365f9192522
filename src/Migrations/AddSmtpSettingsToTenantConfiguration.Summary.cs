using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <summary>
    /// Migration to add SMTP settings columns to TenantConfigurations table.
    /// </summary>
    public partial class AddSmtpSettingsToTenantConfiguration : Migration
    {
    }
}
