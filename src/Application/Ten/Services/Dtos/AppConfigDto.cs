/*
 * Application name, title, logo and language; every string starts empty, not null.
 */
namespace PribeVik.Application.Ten.Services.Dtos;

public class AppConfigDto
{
    public string AppName { get; set; } = string.Empty;
    public string AppTitle { get; set; } = string.Empty;
    public string AppLogoImage { get; set; } = string.Empty;
    public string AppLanguage { get; set; } = string.Empty;
}
