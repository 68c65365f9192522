/*
 * Default theme seed: a flat settings class and a method that returns a new instance on every
 * call. Its fields carry the settings that the AppConfigDto and LayoutConfigDto tree holds, with
 * the menu, navbar and footer values flattened under Menu, Navbar and Footer prefixes.
 */
namespace PribeVik.Common.Dictionaries;

public class ThemeConfigurationSeedData
{
    public string AppName { get; set; } = string.Empty;
    public string AppTitle { get; set; } = string.Empty;
    public string AppLogoImage { get; set; } = string.Empty;
    public string AppLanguage { get; set; } = string.Empty;
    public string Skin { get; set; } = string.Empty;
    public string LayoutType { get; set; } = string.Empty;
    public string Animation { get; set; } = string.Empty;
    public bool MenuHidden { get; set; }
    public bool MenuCollapsed { get; set; }
    public bool NavbarHidden { get; set; }
    public string NavbarType { get; set; } = string.Empty;
    public string NavbarBackground { get; set; } = string.Empty;
    public bool NavbarCustomBackgroundColor { get; set; }
    /// <summary>
    /// Stays empty while NavbarCustomBackgroundColor is false, as in the default below; the footer
    /// pair follows the same pattern.
    /// </summary>
    public string NavbarBackgroundColor { get; set; } = string.Empty;
    public bool FooterHidden { get; set; }
    public string FooterType { get; set; } = string.Empty;
    public string FooterBackground { get; set; } = string.Empty;
    public bool FooterCustomBackgroundColor { get; set; }
    public string FooterBackgroundColor { get; set; } = string.Empty;
    public bool EnableLocalStorage { get; set; }
    public bool Customizer { get; set; }
    public bool ScrollTop { get; set; }
    public bool BuyNow { get; set; }
}

public static class ThemeConfigurationDictionary
{
    /// <summary>
    /// Takes no argument, so every caller gets identical values.
    /// </summary>
    public static ThemeConfigurationSeedData GetDefaultThemeConfiguration() => new()
    {
        AppName = "PribeVik",
        AppTitle = "PribeVik Property Management",
        AppLogoImage = "/images/logo.svg",
        AppLanguage = "en",
        Skin = "light",
        LayoutType = "vertical",
        Animation = "fadeIn",
        MenuHidden = false,
        MenuCollapsed = false,
        NavbarHidden = false,
        NavbarType = "floating",
        NavbarBackground = "white",
        NavbarCustomBackgroundColor = false,
        NavbarBackgroundColor = "",
        FooterHidden = false,
        FooterType = "static",
        FooterBackground = "white",
        FooterCustomBackgroundColor = false,
        FooterBackgroundColor = "",
        EnableLocalStorage = true,
        Customizer = false,
        ScrollTop = true,
        BuyNow = false
    };
}
