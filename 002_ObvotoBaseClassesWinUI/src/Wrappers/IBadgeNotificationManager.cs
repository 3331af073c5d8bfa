/*
 * Sets the app badge to a glyph or a count, or clears it.
 */
using Microsoft.Windows.BadgeNotifications;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IBadgeNotificationManager
{
    void SetBadgeAsGlyph(BadgeNotificationGlyph glyph);

    void SetBadgeAsCount(uint notificationCount);

    void ClearBadge();
}
