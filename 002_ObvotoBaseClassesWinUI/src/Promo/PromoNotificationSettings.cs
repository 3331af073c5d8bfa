using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>The settings of the promotional content.</summary>
public static class PromoNotificationSettings
{
    private const string Category = "Promo";

    /// <summary>A local file shown in the sidebar banner in place of the campaign's content; empty when none.</summary>
    public static Setting<string> SidebarContentOverridePath { get; } = new(Category, nameof(SidebarContentOverridePath), string.Empty);
}
