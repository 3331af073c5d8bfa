/*
 * Routes native device-support callbacks to registered handlers, with one HandlerList each for
 * prompter, camera and capture handlers. Register and Unregister calls go straight to the matching
 * list. Each Dispatch method wraps the call for its handler interface in a lambda, and the list
 * runs that lambda on every registered handler. Each list has its own lock, so the three
 * categories never block each other. A handler that throws is logged and the others still run.
 */
namespace Obvoto.Studio.Common.Services;

using System.Linq;
using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;

/// <summary>
/// Thread-safe dispatcher that routes native callback events (from Device Support SDK) to registered handlers.
/// </summary>
public class NativeEventDispatcher : INativeEventDispatcher, IPrompterEventDispatcher, ICameraEventDispatcher, ICaptureEventDispatcher
{
    private readonly HandlerList<IPrompterEventHandler> _prompterHandlers;
    private readonly HandlerList<ICameraEventHandler> _cameraHandlers;
    private readonly HandlerList<ICaptureEventHandler> _captureHandlers;

    /// <summary>
    /// Initializes a new instance of the <see cref="NativeEventDispatcher"/> class.
    /// </summary>
    /// <param name="log">The logger instance for logging dispatcher operations.</param>
    public NativeEventDispatcher(
        ILogger<NativeEventDispatcher> log)
    {
        // The category string is used only in the list's log messages, to tell which kind of
        // handler was registered or failed.
        _prompterHandlers = new(log, "prompter");
        _cameraHandlers = new(log, "camera");
        _captureHandlers = new(log, "capture");
    }

    public void RegisterPrompterHandler(IPrompterEventHandler handler)
    {
        _prompterHandlers.Register(handler);
    }

    public void UnregisterPrompterHandler(IPrompterEventHandler handler)
    {
        _prompterHandlers.Unregister(handler);
    }

    public void RegisterCameraHandler(ICameraEventHandler handler)
    {
        _cameraHandlers.Register(handler);
    }

    public void UnregisterCameraHandler(ICameraEventHandler handler)
    {
        _cameraHandlers.Unregister(handler);
    }

    public void RegisterCaptureHandler(ICaptureEventHandler handler)
    {
        _captureHandlers.Register(handler);
    }

    public void UnregisterCaptureHandler(ICaptureEventHandler handler)
    {
        _captureHandlers.Unregister(handler);
    }

    public void DispatchPrompterEvent(PROMPTER_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        _prompterHandlers.Dispatch(eventType, handler => handler.OnPrompterEvent(handle, eventType, data));
    }

    public void DispatchCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        _cameraHandlers.Dispatch(eventType, handler => handler.OnCameraEvent(handle, eventType, data));
    }

    /// <summary>
    /// Property changes go to the same camera handlers as other camera events, but call
    /// OnCameraPropertyChanged with the UVC property id instead of event data.
    /// </summary>
    public void DispatchCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId)
    {
        _cameraHandlers.Dispatch(eventType, handler => handler.OnCameraPropertyChanged(handle, eventType, propertyId));
    }

    public void DispatchCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        _captureHandlers.Dispatch(eventType, handler => handler.OnCaptureEvent(handle, eventType, data));
    }

    /// <summary>
    /// Thread-safe handler list with registration, unregistration, and dispatch operations.
    /// </summary>
    private sealed class HandlerList<THandler>
        where THandler : class
    {
        private readonly ILogger _log;
        private readonly string _category;
        /// <summary>
        /// Holds handlers in registration order, and Dispatch invokes them in that order.
        /// </summary>
        private readonly List<THandler> _handlers;
        private readonly Lock _lock;

        public HandlerList(ILogger log, string category)
        {
            _log = log;
            _category = category;
            _handlers = new List<THandler>();
            _lock = new Lock();
        }

        public void Register(THandler handler)
        {
            using (_lock.EnterScope())
            {
                // Registering the same handler twice does nothing, so it is called once per event;
                // Contains uses the handler's equality.
                if (!_handlers.Contains(handler))
                {
                    _handlers.Add(handler);
                    _log.LogDebug("Registered {Category} event handler: {HandlerType}", _category, handler.GetType().Name);
                }
            }
        }

        public void Unregister(THandler handler)
        {
            using (_lock.EnterScope())
            {
                // Remove returns false for a handler that was never registered, so unregistering
                // it does nothing and logs nothing.
                if (_handlers.Remove(handler))
                {
                    _log.LogDebug("Unregistered {Category} event handler: {HandlerType}", _category, handler.GetType().Name);
                }
            }
        }

        public void Dispatch(EGAVDS_EVENT_TYPE eventType, Action<THandler> invoke)
        {
            // Get snapshot of handlers under lock
            List<THandler> handlers;
            using (_lock.EnterScope())
            {
                // The copy is taken under the lock, so handlers can register or unregister during
                // dispatch without changing the list being iterated; a handler removed after the
                // copy still receives this one event.
                handlers = [.. _handlers];
            }

            // Invoke handlers outside the lock to prevent deadlocks
            foreach (var handler in handlers)
            {
                // Each handler gets its own try, so one failure is logged with the event type and
                // the rest still run; the exception does not propagate out of Dispatch.
                try
                {
                    invoke(handler);
                }
                catch (Exception ex)
                {
                    _log.LogError(ex, "Error in {Category} event handler {HandlerType} while processing event (type={EventType})", _category, handler.GetType().Name, eventType);
                }
            }
        }
    }
}
