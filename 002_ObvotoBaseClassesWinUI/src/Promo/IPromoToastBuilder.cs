using Microsoft.Windows.AppNotifications;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Builds a Windows App SDK <see cref="AppNotification"/> for a promo toast: title and body strings, optional app-logo crop (small), hero artwork (large),
/// optional button row mixing a single <c>element-relaunch-plugin</c> foreground action and any number of <c>element-advertisement-install</c>
/// background actions, and protocol activation/dismiss args carrying the rehydration parameters consumed by the promo activator on click.
/// </summary>
public interface IPromoToastBuilder
{
    /// <summary>
    /// Builds an App Notification for the supplied toast data.
    /// </summary>
    /// <param name="data">The rendered promo toast data.</param>
    /// <returns>A configured app notification for the promo toast.</returns>
    AppNotification Build(PromoToastData data);
}
