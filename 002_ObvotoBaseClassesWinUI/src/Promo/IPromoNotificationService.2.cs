using Obvoto.BaseClasses.WinUI.Promo.Json;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>
/// Schedules a Windows toast notification for the cached <see cref="SystemNotificationPlacement"/> winner when it is
/// due to fire and the local user has not already dismissed it.
/// </summary>
public interface IPromoNotificationService
{
    /// <summary>
    /// Schedules a toast for the winner if eligible; no-op otherwise. Safe to call repeatedly; cancels any earlier
    /// schedule for this <c>runtimeTaskKey</c> + entry pair before registering a new one.
    /// </summary>
    Task ScheduleNotificationIfEligibleAsync(PromoSelection<SystemNotificationPlacement> selection, string locale, CancellationToken cancellationToken);
}
