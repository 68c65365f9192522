/*
 * Per-tenant mail server settings: sender, credentials, host and port, plus flags for SSL, default
 * credentials and HTML bodies. The start seeds one row per tenant.
 */
using PribeVik.Domain.Common;

namespace PribeVik.Domain.Ten.Entities;

public class TenantConfiguration : TenantEntity
{
    public string SmtpSenderAddress { get; set; } = string.Empty;
    public string SmtpUserName { get; set; } = string.Empty;
    public string SmtpPassword { get; set; } = string.Empty;
    public string SmtpHost { get; set; } = string.Empty;
    public int SmtpPort { get; set; }
    public bool SmtpEnableSsl { get; set; }
    public bool SmtpUseDefaultCredentials { get; set; }
    public bool SmtpIsBodyHtml { get; set; }
}
