using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

/// <summary>
/// Event args carrying the EGAV event payload.
/// </summary>
public sealed class EGAVDSEventReceivedEventArgs : EventArgs
{
    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public EGAVDSEventReceivedEventArgs(EGAVDS_EVENT nativeEvent)
    {
        Event = nativeEvent;
    }

    /// <summary>
    /// Converted managed event.
    /// </summary>
    public EGAVDS_EVENT Event { get; }
}

/// <summary>
/// Native callback bridge for EGA-V device support events.
/// </summary>
public static class EGAVDSEventCallback
{
    private static readonly Microsoft.Extensions.Logging.ILogger _log
        = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger("EGAVDSEventCallback");

    /// <summary>
    /// Raised when the native callback fires.
    /// </summary>
    public static event EventHandler<EGAVDSEventReceivedEventArgs>? EventReceived;

    /// <summary>
    /// The address of <see cref="NativeCallback"/>, which native code calls with each event.
    /// </summary>
    public static unsafe nint GetFunctionPointer() => (nint)(delegate* unmanaged[Cdecl]<nint, nint, void>)&NativeCallback;

    /// <summary>
    /// Native code calls this directly through a function pointer, so it must be static, take only
    /// blittable arguments and never let an exception escape; refCon is not used.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void NativeCallback(nint refCon, nint eventPtr)
    {
        // A null event pointer carries no payload and is dropped without raising EventReceived.
        if (eventPtr == IntPtr.Zero)
        {
            return;
        }

        // Any exception from conversion or a subscriber is logged here, because unwinding into the
        // native caller is not allowed.
        try
        {
            var evt = EGAVDS_EVENT.FromNativePointer(eventPtr);
            if (evt is not null)
            {
                // The sender is null because the event is static.
                EventReceived?.Invoke(null, new EGAVDSEventReceivedEventArgs(evt));
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Exception in EGAVDSEventCallback.NativeCallback");
        }
    }

}
