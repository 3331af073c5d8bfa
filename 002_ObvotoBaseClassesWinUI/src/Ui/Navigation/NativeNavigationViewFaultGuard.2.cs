using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
///     Recognises narrow native navigation view failures and defers follow-up work by a number of
///     low-priority dispatcher ticks.
/// </summary>
public static class NativeNavigationViewFaultGuard
{
    /// <summary>Windows <c>E_FAIL</c> HRESULT.</summary>
    public const int E_FAIL = unchecked((int)0x80004005);

    /// <summary>
    ///     Whether <paramref name="ex" /> is one of the narrow native navigation view faults.
    /// </summary>
    public static bool IsNativeNavigationViewFault(Exception ex) =>
        ex is COMException { HResult: E_FAIL } ||
        ex is ArgumentOutOfRangeException argument &&
        (argument.TargetSite?.DeclaringType?.FullName?.Contains("ABI.System.Collections", StringComparison.Ordinal) == true ||
         argument.TargetSite?.DeclaringType?.FullName?.Contains("ToAbiHelper", StringComparison.Ordinal) == true);

    /// <summary>
    ///     Runs <paramref name="action" /> after <paramref name="tickCount" /> low-priority dispatcher ticks.
    /// </summary>
    public static void EnqueueAfterLowPriorityTicks(
        IDispatcherQueueWrapper dispatcherQueue,
        Action action,
        int tickCount)
    {
        // Zero or negative counts run the action at once, synchronously, on the caller's thread.
        if (tickCount <= 0)
        {
            action();
            return;
        }

        // Each tick re-enqueues itself at low priority, so the action runs only after
        // higher-priority queued work has drained that many times. A failed TryEnqueue is not
        // checked, so the action then never runs.
        dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            EnqueueAfterLowPriorityTicks(dispatcherQueue, action, tickCount - 1);
        });
    }
}
