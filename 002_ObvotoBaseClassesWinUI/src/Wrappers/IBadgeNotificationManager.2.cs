using Microsoft.Windows.BadgeNotifications;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Provides badge notification capabilities for Windows applications.
/// </summary>
public interface IBadgeNotificationManager
{
    /// <summary>
    /// Replaces any current badge with a glyph.
    /// </summary>
    void SetBadgeAsGlyph(BadgeNotificationGlyph glyph);
    /// <summary>
    /// Replaces any current badge with a number; the type is uint, so the count cannot be negative.
    /// </summary>
    void SetBadgeAsCount(uint notificationCount);
    /// <summary>
    /// Removes any badge, whether a glyph or a count.
    /// </summary>
    void ClearBadge();
}
