using Microsoft.Windows.AppNotifications;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Builds an <see cref="AppNotification"/> for a promo toast. Pure builder: no scheduling, no NotificationCenter,
/// no shell broadcast.
/// </summary>
public interface IPromoToastBuilder
{
    /// <summary>
    /// Only builds the toast, the same as the interface summary says; showing or scheduling it is
    /// up to the caller.
    /// </summary>
    AppNotification Build(PromoToastData data);
}
