// ABP Framework stand-in: the theme.
namespace Volo.Abp.AspNetCore.Mvc.UI.Theming;

/// <summary>
/// Always returns one fixed empty-layout path.
/// </summary>
public interface IThemeManager
{
    ThemeManager CurrentTheme { get; }
}

public class ThemeManager : IThemeManager
{
    public ThemeManager CurrentTheme => this;
    public string GetEmptyLayout() => "/Themes/Empty.cshtml";
}
