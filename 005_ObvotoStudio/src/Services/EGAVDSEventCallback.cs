using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

#region EventHandling

// Native callback handling using [UnmanagedCallersOnly] + C# events to propagate events OUT of the static callback.

#endregion

/// <summary>
/// EventArgs for EGAVDS native events.
/// </summary>
public sealed class EGAVDSEventReceivedEventArgs(EGAVDS_EVENT nativeEvent) : EventArgs
{
    /// <summary>The EGAVDS event that was received from the native layer.</summary>
    public EGAVDS_EVENT Event { get; } = nativeEvent;
}

/// <summary>
/// Static class to handle EGAVDS native callbacks using [UnmanagedCallersOnly].
/// </summary>
public static class EGAVDSEventCallback
{
    private static readonly ILogger _log = Log.LoggerFactory.CreateLogger(nameof(EGAVDSEventCallback));

    /// <summary>Event raised when EGAVDS data is received from any device.</summary>
    public static event EventHandler<EGAVDSEventReceivedEventArgs>? EventReceived;

    /// <summary>
    /// Cdecl must match the convention the native library uses to call back; exceptions must not
    /// cross back into native code.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void NativeCallback(nint refCon, nint eventPtr)
    {
        // A null event pointer is dropped before any unmarshalling is tried.
        if (eventPtr == IntPtr.Zero)
            return;

        try
        {
            var wrapper = EGAVDS_EVENT.FromNativePointer(eventPtr);
            if (wrapper is null)
                return;
            
            // Sender is null because the callback is static and not tied to any device.
            EventReceived?.Invoke(null, new EGAVDSEventReceivedEventArgs(wrapper));
        }
        catch (Exception e)
        {
            // Every exception, including ones from application handlers, is logged and swallowed
            // here, since unwinding into the native caller is not allowed.
            _log.LogError(e, "Exception in EGAVDSEventCallback.NativeCallback");
        }
    }
}
