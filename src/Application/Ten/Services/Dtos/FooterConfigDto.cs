/*
 * Footer display settings; strings start empty and flags start false on a new instance.
 */
namespace PribeVik.Application.Ten.Services.Dtos;

public class FooterConfigDto
{
    public bool Hidden { get; set; }
    public string Type { get; set; } = string.Empty;
    public string Background { get; set; } = string.Empty;
    public bool CustomBackgroundColor { get; set; }
    /// <summary>
    /// Used alongside CustomBackgroundColor; it stays empty when that flag is false.
    /// </summary>
    public string BackgroundColor { get; set; } = string.Empty;
}
