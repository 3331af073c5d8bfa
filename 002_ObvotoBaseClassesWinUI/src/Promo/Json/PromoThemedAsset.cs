namespace Obvoto.BaseClasses.WinUI.Promo.Json;

/// <summary>An image of a promotion, for the light and the dark theme.</summary>
public sealed record PromoThemedAsset(Uri Light, Uri Dark)
{
    public Uri ForTheme(bool isDark) => isDark ? Dark : Light;
}
