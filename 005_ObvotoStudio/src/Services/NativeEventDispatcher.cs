/*
 * Sends native device events to any number of registered handlers, kept in three lists: prompter,
 * camera and capture. Each list has its own lock, so registering or dispatching in one category
 * never waits on another. A dispatch copies the current list under its lock and then calls each
 * handler outside it, in registration order. A handler that throws is logged and skipped, and the
 * handlers after it still receive the event.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

/// <summary>
/// Thread-safe dispatcher for native device events.
/// Allows multiple handlers to receive events independently.
/// </summary>
public class NativeEventDispatcher : INativeEventDispatcher
{
    private readonly ILogger<NativeEventDispatcher> _log;

    // Handler collections - use different types to prevent mixing
    private readonly List<IPrompterEventHandler> _prompterHandlers = [];
    /// <summary>
    /// Guards only _prompterHandlers. Every read or write of that list, including the copy taken
    /// before a dispatch, happens inside this lock.
    /// </summary>
    private readonly Lock _prompterLock = new();

    private readonly List<ICameraEventHandler> _cameraHandlers = [];
    private readonly Lock _cameraLock = new();

    private readonly List<ICaptureEventHandler> _captureHandlers = [];
    private readonly Lock _captureLock = new();

    public NativeEventDispatcher(ILogger<NativeEventDispatcher> log)
    {
        _log = log;
    }

    #region IPrompterEventDispatcher Implementation

    public void RegisterPrompterHandler(IPrompterEventHandler handler)
    {
        using (_prompterLock.EnterScope())
        {
            // Registering the same handler twice does nothing, as judged by the list's default
            // equality, so a handler gets each event only once.
            if (!_prompterHandlers.Contains(handler))
            {
                _prompterHandlers.Add(handler);
                _log.LogDebug("Registered prompter event handler: {HandlerType}", handler.GetType().Name);
            }
        }
    }

    public void UnregisterPrompterHandler(IPrompterEventHandler handler)
    {
        using (_prompterLock.EnterScope())
        {
            // Remove returns false for a handler that was never registered or was already removed,
            // so a repeated unregister does nothing and only a real removal is logged.
            if (_prompterHandlers.Remove(handler))
            {
                _log.LogDebug("Unregistered prompter event handler: {HandlerType}", handler.GetType().Name);
            }
        }
    }

    #endregion

    #region ICameraEventDispatcher Implementation

    public void RegisterCameraHandler(ICameraEventHandler handler)
    {
        using (_cameraLock.EnterScope())
        {
            if (!_cameraHandlers.Contains(handler))
            {
                _cameraHandlers.Add(handler);
                _log.LogDebug("Registered camera event handler: {HandlerType}", handler.GetType().Name);
            }
        }
    }

    public void UnregisterCameraHandler(ICameraEventHandler handler)
    {
        using (_cameraLock.EnterScope())
        {
            if (_cameraHandlers.Remove(handler))
            {
                _log.LogDebug("Unregistered camera event handler: {HandlerType}", handler.GetType().Name);
            }
        }
    }

    #endregion

    #region ICaptureEventDispatcher Implementation

    public void RegisterCaptureHandler(ICaptureEventHandler handler)
    {
        using (_captureLock.EnterScope())
        {
            if (!_captureHandlers.Contains(handler))
            {
                _captureHandlers.Add(handler);
                _log.LogDebug("Registered capture event handler: {HandlerType}", handler.GetType().Name);
            }
        }
    }

    public void UnregisterCaptureHandler(ICaptureEventHandler handler)
    {
        using (_captureLock.EnterScope())
        {
            if (_captureHandlers.Remove(handler))
            {
                _log.LogDebug("Unregistered capture event handler: {HandlerType}", handler.GetType().Name);
            }
        }
    }

    #endregion

    #region Dispatch Methods

    public void DispatchPrompterEvent(PROMPTER_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        List<IPrompterEventHandler> handlers;
        using (_prompterLock.EnterScope())
        {
            // Copying the list means handlers run without holding the lock. Other threads are not
            // blocked meanwhile, and a handler may register or unregister during its callback
            // without changing the list being enumerated. A handler removed during a dispatch
            // still receives that one event.
            handlers = [.. _prompterHandlers];
        }

        foreach (var handler in handlers)
        {
            // Each handler gets its own try block, so an exception from one is logged with the
            // handler type and event type and the loop moves on to the next handler.
            try
            {
                handler.OnPrompterEvent(handle, eventType, data);
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Error in prompter event handler {HandlerType} while processing event (type={EventType})",
                    handler.GetType().Name, eventType);
            }
        }
    }

    public void DispatchCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        // Both camera dispatch methods wrap their handler call in a lambda that captures the
        // handle and payload, so the copy, loop and error logging exist once, in
        // DispatchToCameraHandlers.
        DispatchToCameraHandlers(eventType, handler => handler.OnCameraEvent(handle, eventType, data));
    }

    public void DispatchCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId)
    {
        DispatchToCameraHandlers(eventType, handler => handler.OnCameraPropertyChanged(handle, eventType, propertyId));
    }

    /// <summary>
    /// Shared by the camera event and property-change paths: it copies _cameraHandlers under
    /// _cameraLock, then runs invoke on each handler, logging and skipping any that throws.
    /// eventType is used only in the log entry.
    /// </summary>
    private void DispatchToCameraHandlers(EGAVDS_EVENT_TYPE eventType, Action<ICameraEventHandler> invoke)
    {
        List<ICameraEventHandler> handlers;
        using (_cameraLock.EnterScope())
        {
            handlers = [.. _cameraHandlers];
        }

        foreach (var handler in handlers)
        {
            try
            {
                invoke(handler);
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Error in camera event handler {HandlerType} while processing event (type={EventType})",
                    handler.GetType().Name, eventType);
            }
        }
    }

    public void DispatchCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        List<ICaptureEventHandler> handlers;
        using (_captureLock.EnterScope())
        {
            // This follows the same copy-then-invoke pattern as the prompter path, under the
            // capture lock.
            handlers = [.. _captureHandlers];
        }

        foreach (var handler in handlers)
        {
            try
            {
                handler.OnCaptureEvent(handle, eventType, data);
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Error in capture event handler {HandlerType} while processing event (type={EventType})",
                    handler.GetType().Name, eventType);
            }
        }
    }

    #endregion
}
