/*
 * Turns a feed entry's values into what the feed's views display, so the views keep no logic of
 * their own for visibility, title weight, time text or icon.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.Icons;
using Windows.UI.Text;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>How the feed's views show an entry's values.</summary>
public static class NotificationFeedPresentation
{
    /// <summary>
    /// Inverted: true collapses the element and false shows it.
    /// </summary>
    public static Visibility CollapsedIf(bool value) => value ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>Unread entries have bold titles.</summary>
    public static FontWeight GetTitleFontWeight(bool isRead) => isRead ? FontWeights.Normal : FontWeights.SemiBold;

    /// <summary>
    /// Hands off to the shared relative-date converter, so feed times read like other relative
    /// dates in the UI.
    /// </summary>
    public static string GetRelativeTime(DateTimeOffset publishTime) => RelativeDateConverter.ToRelativeDateText(publishTime);

    /// <summary>
    /// Update and download categories share the download glyph, campaigns and surveys share the
    /// announce glyph, and any unlisted category falls back to the bell.
    /// </summary>
    public static string GetCategoryGlyph(NotificationCategory category) => category switch
    {
        NotificationCategory.Warning => ObvotoIcons.Warning_Outlined_M,
        NotificationCategory.FirmwareUpdate or NotificationCategory.DriverUpdate or NotificationCategory.SoftwareUpdate
            or NotificationCategory.Download or NotificationCategory.MarketplaceDownload => ObvotoIcons.Download_Outlined_M,
        NotificationCategory.ReleaseNotes => ObvotoIcons.Info_Outlined_M,
        NotificationCategory.MarketplaceContent => ObvotoIcons.Cart_Outlined_M,
        NotificationCategory.PluginHighlight => ObvotoIcons.Plugin_Outlined_M,
        NotificationCategory.ProductLaunch => ObvotoIcons.Star_Outlined_M,
        NotificationCategory.Campaign or NotificationCategory.Survey => ObvotoIcons.Announce_Outlined_M,
        _ => ObvotoIcons.Notification_Outlined_M,
    };
}
