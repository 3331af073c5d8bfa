/*
 * Registers itself with the capture event dispatcher when constructed and unregisters on the first
 * Dispose, so it receives capture events only between those two points. OnCaptureEvent turns each
 * incoming event into at most one log entry, chosen by event type. Connection health and USB
 * rebind results read the event's bool as the outcome and pick the log level from it. Scaler and
 * signal changes log the bool's value, signal gained or lost logs the type name, SPD info changes
 * are dropped, and every other type goes to Debug.
 */
using Microsoft.Extensions.Logging;
using Obvoto.Studio.Common.Services;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Logs capture device events: connection health, USB rebind outcomes, the video scaler and
/// the signal path.
/// </summary>
internal sealed class CaptureEventLogger : ICaptureEventHandler, IDisposable
{
    private readonly ICaptureEventDispatcher _dispatcher;
    private readonly ILogger<CaptureEventLogger> _log;

    private bool _isDisposed;

    public CaptureEventLogger(
        ICaptureEventDispatcher dispatcher,
        ILogger<CaptureEventLogger> log)
    {
        // Both fields are assigned before registering, so an event delivered right after
        // registration already finds the logger set.
        _dispatcher = dispatcher;
        _log = log;
        _dispatcher.RegisterCaptureHandler(this);
    }

    public void OnCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        switch (eventType)
        {
            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CONNECTION_STATUS_CHANGED:
                // For this event and the rebind result, data.boolValue decides the level: true
                // logs at Information, false at Warning.
                if (data.boolValue)
                {
                    _log.LogInformation("EGAVDS connection health changed: OK (handle {Handle})", DescribeHandle(handle));
                }
                else
                {
                    _log.LogWarning("EGAVDS connection health changed: NOT OK (handle {Handle})", DescribeHandle(handle));
                }

                break;

            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_REBIND_USB_PORT_RESULT:
                if (data.boolValue)
                {
                    _log.LogInformation("EGAVDS rebind succeeded, device is usable again (handle {Handle})", DescribeHandle(handle));
                }
                else
                {
                    _log.LogWarning("EGAVDS rebind FAILED, device did not come back (handle {Handle})", DescribeHandle(handle));
                }

                break;

            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_VIDEO_SCALER_CHANGED:
                _log.LogInformation("EGAVDS video scaler changed: {Enabled} (handle {Handle})", data.boolValue ? "enabled" : "disabled", DescribeHandle(handle));
                break;

            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_SIGNAL_CHANGE:
                _log.LogInformation("EGAVDS signal change: hasSignal={HasSignal} (handle {Handle})", data.boolValue, DescribeHandle(handle));
                break;

            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_SIGNAL_GAINED:
            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_SIGNAL_LOST:
                _log.LogInformation("EGAVDS {EventType} (handle {Handle})", eventType, DescribeHandle(handle));
                break;

            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAPTURE_SPD_INFO_CHANGED:
                // Deliberately not logged.
                break;

            // Unlisted event types still leave a trace, but only at Debug level, so they stay
            // hidden at the usual Information threshold.
            default:
                _log.LogDebug("EGAVDS capture event {EventType} (handle {Handle})", eventType, DescribeHandle(handle));
                break;
        }
    }

    private static string DescribeHandle(EGAVDS_DEVICE_HANDLE handle) => handle.ToLogString();

    public void Dispose()
    {
        // The flag turns a second Dispose into a no-op, so the dispatcher receives at most one
        // unregister call for this instance.
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _dispatcher.UnregisterCaptureHandler(this);
    }
}
