/*
 * Layout settings that nest the menu, navbar and footer groups.
 */
namespace PribeVik.Application.Ten.Services.Dtos;

public class LayoutConfigDto
{
    public string Skin { get; set; } = string.Empty;
    public string Type { get; set; } = string.Empty;
    public string Animation { get; set; } = string.Empty;
    /// <summary>
    /// The nested groups are built with the parent, so on a new instance a read such as Menu.Hidden
    /// needs no null check.
    /// </summary>
    public MenuConfigDto Menu { get; set; } = new();
    public NavbarConfigDto Navbar { get; set; } = new();
    public FooterConfigDto Footer { get; set; } = new();
    public bool EnableLocalStorage { get; set; }
    public bool Customizer { get; set; }
    public bool ScrollTop { get; set; }
    public bool BuyNow { get; set; }
}
