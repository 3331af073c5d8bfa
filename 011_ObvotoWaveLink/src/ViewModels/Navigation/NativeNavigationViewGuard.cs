using System;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Xaml.Controls;
using NativeNavGuard = Obvoto.BaseClasses.WinUI.Ui.Navigation.NativeNavigationViewFaultGuard;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Recovery helpers and tuning constants for native NavigationView faults.
/// Delegates classification and delayed enqueueing to the shared guard.
/// </summary>
internal static class NativeNavigationViewGuard
{
    /// <summary>Maximum retries when removing devices and mixes.</summary>
    internal const int RemoveObvotoDevicesAndMixesMaxRetries = 10;

    /// <summary>Number of dispatcher ticks to let the NavigationView settle.</summary>
    internal const int NavigationViewSettleTicks = 6;

    /// <summary>0x80004005 — E_FAIL ("Unspecified error").</summary>
    internal const int E_FAIL = unchecked((int)0x80004005);

    /// <summary>Hard ceiling on the desired-selection retries.</summary>
    internal const int DesiredSelectionMaxRetries = 40;

    /// <summary>Absolute tick limit for the desired-selection retries.</summary>
    internal const int DesiredSelectionMaxTotalTicks = 200;

    /// <summary>Safety tick limit while a reload is in progress.</summary>
    internal const int ReloadInProgressSafetyTicks = 280;

    /// <summary>True iff <paramref name="ex"/> is a known native NavigationView fault.
    /// Delegates to the shared predicate so classification stays consistent.</summary>
    internal static bool IsNativeNavigationViewFault(Exception ex)
        => NativeNavGuard.IsNativeNavigationViewFault(ex);

    /// <summary>Enqueue <paramref name="action"/> to run after
    /// <paramref name="tickCount"/> dispatch-queue ticks.</summary>
    internal static void EnqueueAfterLowPriorityTicks(
        IDispatcherQueueWrapper dispatcherQueue,
        Action action,
        int tickCount)
        => NativeNavGuard.EnqueueAfterLowPriorityTicks(dispatcherQueue, action, tickCount);
}
