using Obvoto.BaseClasses.WinUI.Promo.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Schedules promo toasts via <see cref="NotificationCenterModel"/> when a <c>system-notification</c> selection is eligible (toast permission,
/// not suppressed by the notification center, no conflicting system status). One toast per item.
/// </summary>
public interface IPromoNotificationService
{
    /// <summary>
    /// Schedules a promo toast when the system-notification selection is eligible under the promo window and placement state.
    /// </summary>
    /// <param name="selection">The selected promo header and item.</param>
    /// <param name="locale">The locale to use for toast text and image slot resolution.</param>
    /// <param name="cancellationToken">Cancellation token for preview asset resolution.</param>
    /// <returns>A task that completes after eligibility evaluation and optional toast scheduling finish.</returns>
    Task ScheduleNotificationIfEligibleAsync(PromoSelection<SystemNotificationPlacement> selection, string locale, CancellationToken cancellationToken);
}
