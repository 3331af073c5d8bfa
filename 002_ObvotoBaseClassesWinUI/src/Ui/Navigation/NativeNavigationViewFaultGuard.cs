using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Runtime.InteropServices;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
/// Identifies and recovers from a known WinUI fault seen when toggling a <see cref="NavigationView"/> repeatedly.
/// </summary>
/// <remarks>
/// <para>
/// Symptom: after rapidly toggling the pane, the native control fails with E_FAIL, or the
/// WinRT marshaler raises an <see cref="ArgumentOutOfRangeException"/>.
/// </para>
/// <para>
/// Scoping the guard: every swallowed exception is never logged and never reported, so
/// <see cref="IsNativeNavigationViewFault"/> is the single place that decides which faults are
/// accepted for suppression — keep it as narrow as it can be. Classify by exception <b>type</b>
/// and origin rather than by message: a message match stops matching whenever the resources are localized.
/// </para>
/// </remarks>
public static class NativeNavigationViewFaultGuard
{
    /// <summary>
    /// The HRESULT E_FAIL.
    /// </summary>
    public const int E_FAIL = unchecked((int)0x80004005);

    /// <summary>
    /// True only for the faults this guard exists to absorb.
    /// </summary>
    /// <remarks>
    /// Accepted are a <see cref="COMException"/> carrying <see cref="E_FAIL"/>, and an
    /// <see cref="ArgumentOutOfRangeException"/> thrown from the WinRT collection marshaling helpers.
    /// Everything else must keep faulting.
    /// </remarks>
    public static bool IsNativeNavigationViewFault(Exception ex)
    {
        // Any COMException carrying E_FAIL is accepted, wherever it was thrown.
        if (ex is COMException comException && comException.HResult == E_FAIL)
        {
            return true;
        }

        if (ex is not ArgumentOutOfRangeException argumentException)
        {
            return false;
        }

        // Origin is taken from the declaring type of the throwing method. A null TargetSite or
        // type yields null, and the exception is not accepted.
        string? declaringTypeName = argumentException.TargetSite?.DeclaringType?.FullName;
        return declaringTypeName?.Contains("ABI.System.Collections") == true
            || declaringTypeName?.Contains("ToAbiHelper") == true;
    }

    /// <summary>
    /// Runs <paramref name="action"/> after <paramref name="tickCount"/> low-priority dispatcher ticks
    /// have drained, so the WinUI work the current tick queued behind this one runs first.
    /// </summary>
    /// <remarks>
    /// This is how the guard lets a <b>swallowed</b> exception still recover: the follow-up runs only
    /// after the work already queued on the dispatcher.
    /// </remarks>
    public static void EnqueueAfterLowPriorityTicks(
        IDispatcherQueueWrapper dispatcherQueue,
        Action action,
        int tickCount)
    {
        // Zero or a negative count runs the action synchronously on the caller's stack.
        if (tickCount <= 0)
        {
            action();
            return;
        }

        // Each hop re-enqueues with one tick fewer. With tickCount 2, the action runs on the third
        // low-priority callback.
        _ = dispatcherQueue.TryEnqueue(
            DispatcherQueuePriority.Low,
            () => EnqueueAfterLowPriorityTicks(dispatcherQueue, action, tickCount - 1));
    }
}
