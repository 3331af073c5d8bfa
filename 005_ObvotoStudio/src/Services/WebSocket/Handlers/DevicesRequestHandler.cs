/*
 * Exposes the devices of the injected control-surface providers over JSON-RPC: listing devices,
 * reading their property and action descriptors, getting, setting and resetting properties,
 * resetting categories, invoking actions and toggling per-property change subscriptions.
 * StartAsync attaches each provider's IWebSocketDevice surfaces to a cache keyed by DeviceId and
 * hooks their events, and every device lookup re-syncs that cache against the providers first.
 * Property changes go out as "propertyChanged" only for subscribed (device, property) pairs.
 * Descriptor changes are debounced per device and deduplicated against the last sent signature,
 * while status changes force a devicesChanged plus both descriptor notifications. Notifications
 * leave only once SetNotificationCallback has supplied a sender.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Services.WebSocket.Dto;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.WebSocket.Handlers;

/// <summary>
/// Handles device-related WebSocket JSON-RPC requests.
/// </summary>
internal sealed class DevicesRequestHandler(
    IEnumerable<IDeviceControlSurfaceProvider> providers,
    ILogger? log = null,
    Action<string, ControlActionKind, string>? countControl = null,
    TimeProvider? time = null) : IRequestHandler, IDisposable
{
    /// <summary>
    /// Debounce window for descriptor notifications: the first change starts a 50 ms delay, and
    /// further changes inside it join the same flush.
    /// </summary>
    internal static readonly TimeSpan DescriptorNotificationDelay = TimeSpan.FromMilliseconds(50);
    /// <summary>
    /// Appended to a property id when a reset is counted as an action, e.g. "gain" is counted as
    /// "gain.reset".
    /// </summary>
    internal const string ResetPropertySuffix = "reset";
    /// <summary>
    /// Serves both as the JSON-RPC method name for category resets and as the suffix when such a
    /// reset is counted, e.g. category "audio" is counted as "audio.resetCategory".
    /// </summary>
    internal const string ResetCategorySuffix = "resetCategory";

    private readonly IEnumerable<IDeviceControlSurfaceProvider> _providers = providers;
    /// <summary>
    /// A device sits in this cache exactly while AttachDevice's four event handlers are hooked on
    /// it; DetachDevice removes the entry and unhooks them together.
    /// </summary>
    private readonly ConcurrentDictionary<string, IWebSocketDevice> _deviceCache = new();
    /// <summary>
    /// Used as a concurrent set of subscribed (DeviceId, PropertyId) pairs; the byte value carries
    /// no meaning.
    /// </summary>
    private readonly ConcurrentDictionary<(string DeviceId, string PropertyId), byte> _subscriptions = new();
    /// <summary>
    /// Filled in StartAsync by DeviceClass; if two providers report the same class, the later one
    /// overwrites the earlier.
    /// </summary>
    private readonly ConcurrentDictionary<string, IDeviceControlSurfaceProvider> _providerByClass = new();
    /// <summary>
    /// Per-device debounce and dedup state, created lazily by GetDescriptorNotifications and
    /// dropped when the device is detached.
    /// </summary>
    private readonly ConcurrentDictionary<string, DescriptorNotifications> _descriptorNotifications = new();
    /// <summary>
    /// Stays null until SetNotificationCallback runs; while null, SendNotification drops every
    /// notification without error.
    /// </summary>
    private Action<string, object>? _sendNotification;
    private readonly ILogger? _log = log;
    private readonly Action<string, ControlActionKind, string>? _countControl = countControl;
    /// <summary>
    /// Injectable clock so the debounce delay in FlushDescriptorNotificationsAsync can run on a
    /// fake time provider.
    /// </summary>
    private readonly TimeProvider _time = time ?? TimeProvider.System;

    /// <summary>
    /// Gate guards the pending flags and IsScheduled; SendGate serializes building, comparing and
    /// sending descriptors, so a debounced flush and a status-forced send never interleave or
    /// compare against a half-updated Last* signature.
    /// </summary>
    private sealed class DescriptorNotifications
    {
        public Lock Gate { get; } = new();
        public Lock SendGate { get; } = new();
        public bool PropertiesPending { get; set; }
        public bool ActionsPending { get; set; }
        public bool IsScheduled { get; set; }
        /// <summary>
        /// Signatures of the last sent payloads; null means nothing was sent yet, so the first
        /// comparison never matches and the first flush always sends.
        /// </summary>
        public string? LastProperties { get; set; }
        public string? LastActions { get; set; }
    }

    /// <summary>
    /// Maps wire method names to handlers; getDevices takes no typed params, and the resetCategory
    /// method name comes from the shared constant.
    /// </summary>
    public void RegisterHandlers(Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc.IJsonRpcServer server)
    {
        server.AddRequestHandler("getDevices", GetDevicesHandlerAsync);
        server.AddRequestHandler<GetSupportedPropertiesRequest>("getSupportedProperties", GetSupportedPropertiesHandlerAsync);
        server.AddRequestHandler<GetSupportedActionsRequest>("getSupportedActions", GetSupportedActionsHandlerAsync);
        server.AddRequestHandler<GetPropertyRequest>("getProperty", GetPropertyHandlerAsync);
        server.AddRequestHandler<SetPropertyRequest>("setProperty", SetPropertyHandlerAsync);
        server.AddRequestHandler<ResetPropertyRequest>("resetProperty", ResetPropertyHandlerAsync);
        server.AddRequestHandler<ResetCategoryRequest>(ResetCategorySuffix, ResetCategoryHandlerAsync);
        server.AddRequestHandler<InvokeActionRequest>("invokeAction", InvokeActionHandlerAsync);
        server.AddRequestHandler<SetSubscriptionRequest>("setSubscription", SetSubscriptionHandlerAsync);
    }

    /// <summary>
    /// Replaces any earlier callback; passing null stops all further notifications.
    /// </summary>
    public void SetNotificationCallback(Action<string, object>? sendNotification)
        => _sendNotification = sendNotification;

    /// <summary>
    /// Registers each provider, subscribes to its SurfacesChanged and attaches its current
    /// WebSocket surfaces; the work is synchronous, so the returned task is already completed.
    /// </summary>
    public Task StartAsync()
    {
        foreach (IDeviceControlSurfaceProvider provider in _providers)
        {
            _providerByClass[provider.DeviceClass] = provider;
            provider.SurfacesChanged += OnProviderDevicesChanged;

            foreach (IWebSocketDevice device in GetWebSocketSurfaces(provider))
            {
                AttachDevice(device);
            }
        }

        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        // Teardown is the same as Dispose: events unhooked and all caches cleared.
        Dispose();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Provider events are unhooked before the devices are, so no later SurfacesChanged from these
    /// providers reaches OnProviderDevicesChanged to re-attach devices.
    /// </summary>
    public void Dispose()
    {
        foreach (IDeviceControlSurfaceProvider provider in _providers)
        {
            provider.SurfacesChanged -= OnProviderDevicesChanged;
        }

        foreach (IWebSocketDevice device in _deviceCache.Values)
        {
            Unsubscribe(device);
        }

        // With the cache empty, any debounced flush still waiting finds its device missing and
        // sends nothing.
        _deviceCache.Clear();
        _subscriptions.Clear();
        _providerByClass.Clear();
    }

    /// <summary>
    /// GetAllDevices re-syncs with the providers, so the list reflects current surfaces even if a
    /// provider raised no SurfacesChanged.
    /// </summary>
    private Task<JsonRpcResponseDto> GetDevicesHandlerAsync(JsonRpcRequest request)
    {
        GetDevicesResponse response = new()
        {
            Devices = GetAllDevices().Select(ToDeviceDto).ToList()
        };

        return request.CreateReply(response).AsTask();
    }

    /// <summary>
    /// An unknown device id yields InvalidParams with a hint to call getDevices; otherwise the
    /// reply holds the readiness-adjusted descriptors.
    /// </summary>
    private Task<JsonRpcResponseDto> GetSupportedPropertiesHandlerAsync(JsonRpcRequest<GetSupportedPropertiesRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        return device != null
            ? request.CreateReply(CreateSupportedPropertiesResponse(device)).AsTask()
            : Task.FromResult(CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId)));
    }

    private Task<JsonRpcResponseDto> GetSupportedActionsHandlerAsync(JsonRpcRequest<GetSupportedActionsRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        return device != null
            ? request.CreateReply(CreateSupportedActionsResponse(device)).AsTask()
            : Task.FromResult(CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId)));
    }

    /// <summary>
    /// Unlike the write paths, reading checks neither device status nor the descriptor list; the
    /// device's GetPropertyAsync decides, and its NotSupported, InvalidOperation or Argument
    /// exceptions become error replies while any other exception propagates to the server.
    /// </summary>
    private async Task<JsonRpcResponseDto> GetPropertyHandlerAsync(JsonRpcRequest<GetPropertyRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        if (device is null)
        {
            return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId));
        }

        try
        {
            JsonNode? value = await device.GetPropertyAsync(request.RequestParams.PropertyId);
            return request.CreateReply(new GetPropertyResponse
            {
                DeviceId = device.DeviceId,
                PropertyId = request.RequestParams.PropertyId,
                Value = value
            });
        }
        catch (Exception ex) when (IsClientError(ex))
        {
            return CreateClientErrorReply(request, ex);
        }
    }

    /// <summary>
    /// Checks run in a fixed order: device exists, device is Ready, property is listed, property is
    /// writable; only then is the write counted and performed.
    /// </summary>
    private async Task<JsonRpcResponseDto> SetPropertyHandlerAsync(JsonRpcRequest<SetPropertyRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        if (device is null)
        {
            return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId));
        }

        try
        {
            if (device.Status != DeviceStatus.Ready)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidState, DeviceNotReadyMessage(device));
            }

            WebSocketPropertyDescriptor? descriptor = device.GetSupportedProperties()
                .FirstOrDefault(candidate => candidate.PropertyId == request.RequestParams.PropertyId);

            if (descriptor is null)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, PropertyNotSupportedMessage(device, request.RequestParams.PropertyId));
            }

            // A read-only property that is still settable is only locked for now, so it gets
            // InvalidState; one that is never settable gets InvalidParams, telling the client not
            // to retry.
            if (descriptor.ReadOnly)
            {
                return descriptor.IsSettable
                    ? CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidState, $"Property '{request.RequestParams.PropertyId}' on device '{device.Name}' can't be set right now.")
                    : CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, $"Property '{request.RequestParams.PropertyId}' on device '{device.Name}' is read-only and cannot be set.");
            }

            // Counted before the write, so a write that then throws is still counted.
            _countControl?.Invoke(device.DeviceClass, ControlActionKind.Property, descriptor.PropertyId);

            await device.SetPropertyAsync(request.RequestParams.PropertyId, request.RequestParams.Value);
            return request.CreateReply(new SetPropertyResponse());
        }
        catch (Exception ex) when (IsClientError(ex))
        {
            return CreateClientErrorReply(request, ex);
        }
        catch (Exception ex)
        {
            // Failures outside the client-error set are logged with the property and device ids,
            // then rethrown unchanged for the server to handle.
            _log?.LogError(
                ex,
                "WebSocket write of property '{PropertyId}' on device '{DeviceName}' ({DeviceId}) failed unexpectedly.",
                request.RequestParams.PropertyId,
                device.Name,
                device.DeviceId);
            throw;
        }
    }

    /// <summary>
    /// Mirrors SetPropertyHandlerAsync, but CanReset is checked before ReadOnly, so a property
    /// without a default reports InvalidParams even when it is also read-only; a resettable
    /// read-only property always gets InvalidState here.
    /// </summary>
    private async Task<JsonRpcResponseDto> ResetPropertyHandlerAsync(JsonRpcRequest<ResetPropertyRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        if (device is null)
        {
            return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId));
        }

        string propertyId = request.RequestParams.PropertyId;

        try
        {
            if (device.Status != DeviceStatus.Ready)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidState, DeviceNotReadyMessage(device));
            }

            WebSocketPropertyDescriptor? descriptor = device.GetSupportedProperties()
                .FirstOrDefault(candidate => candidate.PropertyId == propertyId);
            if (descriptor is null)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, PropertyNotSupportedMessage(device, propertyId));
            }

            if (!descriptor.CanReset)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, $"Property '{propertyId}' on device '{device.Name}' has no default to reset to.");
            }

            if (descriptor.ReadOnly)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidState, $"Property '{propertyId}' on device '{device.Name}' can't be reset right now.");
            }

            // A reset is counted as an action, not a property write, under an id such as
            // "volume.reset".
            _countControl?.Invoke(device.DeviceClass, ControlActionKind.Action, propertyId + "." + ResetPropertySuffix);

            await device.ResetPropertyAsync(propertyId);
            return request.CreateReply(new ResetPropertyResponse());
        }
        catch (Exception ex) when (IsClientError(ex))
        {
            return CreateClientErrorReply(request, ex);
        }
        catch (Exception ex)
        {
            _log?.LogError(
                ex,
                "WebSocket reset of property '{PropertyId}' on device '{DeviceName}' ({DeviceId}) failed unexpectedly.",
                propertyId,
                device.Name,
                device.DeviceId);
            throw;
        }
    }

    /// <summary>
    /// Resets every property of a category after the device and category checks pass, with the same
    /// logging and rethrow path for unexpected failures.
    /// </summary>
    private async Task<JsonRpcResponseDto> ResetCategoryHandlerAsync(JsonRpcRequest<ResetCategoryRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        if (device is null)
        {
            return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId));
        }

        string categoryId = request.RequestParams.CategoryId;

        try
        {
            if (device.Status != DeviceStatus.Ready)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidState, DeviceNotReadyMessage(device));
            }

            // The category is looked up among those of the supported-properties response, which
            // lists only categories used by at least one property; a category used only by actions
            // is reported as not supported.
            CategoryDto? category = CreateSupportedPropertiesResponse(device).Categories
                .FirstOrDefault(candidate => candidate.CategoryId == categoryId);
            if (category is null)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, $"Category '{categoryId}' is not supported on device '{device.Name}'. Call getSupportedProperties to inspect the available categories.");
            }

            if (!category.CanReset)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, $"Category '{categoryId}' on device '{device.Name}' has no defaults to reset to.");
            }

            _countControl?.Invoke(device.DeviceClass, ControlActionKind.Action, categoryId + "." + ResetCategorySuffix);

            await device.ResetCategoryAsync(categoryId);
            return request.CreateReply(new ResetCategoryResponse());
        }
        catch (Exception ex) when (IsClientError(ex))
        {
            return CreateClientErrorReply(request, ex);
        }
        catch (Exception ex)
        {
            _log?.LogError(
                ex,
                "WebSocket reset of category '{CategoryId}' on device '{DeviceName}' ({DeviceId}) failed unexpectedly.",
                categoryId,
                device.Name,
                device.DeviceId);
            throw;
        }
    }

    /// <summary>
    /// Unexpected exceptions from the action are neither logged nor wrapped here; only client
    /// errors become error replies.
    /// </summary>
    private async Task<JsonRpcResponseDto> InvokeActionHandlerAsync(JsonRpcRequest<InvokeActionRequest> request)
    {
        IWebSocketDevice? device = FindDevice(request.RequestParams.DeviceId);
        if (device is null)
        {
            return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(request.RequestParams.DeviceId));
        }

        try
        {
            var actionId = request.RequestParams.ActionId;

            if (device.Status != DeviceStatus.Ready)
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidState, DeviceNotReadyMessage(device));
            }

            // The action must be listed by the device, but its own enabled state is not checked
            // here; only device readiness is.
            if (!device.GetActions().Any(action => action.ActionId == actionId))
            {
                return CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, ActionNotSupportedMessage(device, actionId));
            }

            _countControl?.Invoke(device.DeviceClass, ControlActionKind.Action, actionId);

            // Params takes precedence; Parameters is passed only when Params is null.
            JsonNode? value = await device.InvokeActionAsync(actionId, request.RequestParams.Params ?? request.RequestParams.Parameters);
            return request.CreateReply(new InvokeActionResponse { Value = value });
        }
        catch (Exception ex) when (IsClientError(ex))
        {
            return CreateClientErrorReply(request, ex);
        }
    }

    /// <summary>
    /// Toggles one propertyChanged subscription; without a PropertyChanged config the request
    /// params are echoed back and nothing changes.
    /// </summary>
    private Task<JsonRpcResponseDto> SetSubscriptionHandlerAsync(JsonRpcRequest<SetSubscriptionRequest> request)
    {
        PropertyChangedSubscriptionConfig? config = request.RequestParams.PropertyChanged;
        if (config is null)
        {
            return request.CreateReply(request.RequestParams).AsTask();
        }

        IWebSocketDevice? device = FindDevice(config.DeviceId);
        if (device is null)
        {
            return Task.FromResult(CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, DeviceNotFoundMessage(config.DeviceId)));
        }

        // The property only has to be listed; device status is not checked, so clients can
        // subscribe while a device is not ready.
        bool propertyExists = device.GetSupportedProperties().Any(property => property.PropertyId == config.PropertyId);
        if (!propertyExists)
        {
            return Task.FromResult(CreateErrorReply(request, JsonRpcErrorCodeDto.InvalidParams, PropertyNotSupportedMessage(device, config.PropertyId)));
        }

        var key = (config.DeviceId, config.PropertyId);
        // Both branches are idempotent: enabling an existing pair or disabling a missing one
        // leaves the set unchanged and still replies with the config.
        if (config.IsEnabled)
        {
            _subscriptions.TryAdd(key, 0);
        }
        else
        {
            _subscriptions.TryRemove(key, out _);
        }

        return request.CreateReply(new SetSubscriptionResponse { PropertyChanged = config }).AsTask();
    }

    /// <summary>
    /// TryAdd keeps the first instance seen for an id and prevents hooking the same handlers twice
    /// when AttachDevice runs again for a known device.
    /// </summary>
    private void AttachDevice(IWebSocketDevice device)
    {
        if (!_deviceCache.TryAdd(device.DeviceId, device))
        {
            return;
        }

        device.PropertyChanged += OnDevicePropertyChanged;
        device.SupportedPropertiesChanged += OnDeviceSupportedPropertiesChanged;
        device.ActionsChanged += OnDeviceSupportedActionsChanged;
        device.StatusChanged += OnDeviceStatusChanged;
    }

    /// <summary>
    /// Returns early when the id is not cached, so a second detach of the same device does nothing.
    /// </summary>
    private void DetachDevice(IWebSocketDevice device)
    {
        if (!_deviceCache.TryRemove(device.DeviceId, out _))
        {
            return;
        }

        Unsubscribe(device);
        // Dropping the debounce state means a device that returns under the same id starts with no
        // Last* signatures, so its first descriptor flush always sends.
        _descriptorNotifications.TryRemove(device.DeviceId, out _);

        // Subscriptions are keyed by id, not instance, so they are cleared here; otherwise a
        // device reappearing under the same id would inherit them. The keys are copied with ToList
        // before removal.
        foreach (var key in _subscriptions.Keys.Where(k => k.DeviceId == device.DeviceId).ToList())
        {
            _subscriptions.TryRemove(key, out _);
        }
    }

    private void Unsubscribe(IWebSocketDevice device)
    {
        device.PropertyChanged -= OnDevicePropertyChanged;
        device.SupportedPropertiesChanged -= OnDeviceSupportedPropertiesChanged;
        device.ActionsChanged -= OnDeviceSupportedActionsChanged;
        device.StatusChanged -= OnDeviceStatusChanged;
    }

    /// <summary>
    /// Sender must be the provider itself; the diff covers only cached devices of that provider's
    /// DeviceClass, so devices of other providers are never detached here.
    /// </summary>
    private void OnProviderDevicesChanged(object? sender, EventArgs e)
    {
        if (sender is not IDeviceControlSurfaceProvider provider)
        {
            return;
        }

        IReadOnlyList<IWebSocketDevice> surfaces = GetWebSocketSurfaces(provider);
        var currentDeviceIds = surfaces.Select(d => d.DeviceId).ToHashSet();

        // ConcurrentDictionary.Values returns a snapshot, so DetachDevice can remove entries
        // during this loop.
        foreach (var device in _deviceCache.Values
            .Where(d => d.DeviceClass == provider.DeviceClass)
            .Where(d => !currentDeviceIds.Contains(d.DeviceId)))
        {
            DetachDevice(device);
        }

        foreach (var device in surfaces.Where(d => !_deviceCache.ContainsKey(d.DeviceId)))
        {
            AttachDevice(device);
        }

        // Sent after every provider event, even when the diff found nothing to attach or detach.
        SendDevicesChanged();
    }

    /// <summary>
    /// DeviceInvalidStateException maps to InvalidState and every other client error to
    /// InvalidParams; the exception message is returned to the client verbatim and logged at error
    /// level.
    /// </summary>
    private JsonRpcResponseDto CreateClientErrorReply(JsonRpcRequest request, Exception exception)
    {
        JsonRpcErrorCodeDto errorCode = exception is DeviceInvalidStateException
            ? JsonRpcErrorCodeDto.InvalidState
            : JsonRpcErrorCodeDto.InvalidParams;

        _log?.LogError(exception, "WebSocket request '{Method}' failed with a client error.", request.Method);
        return CreateErrorReply(request, errorCode, exception.Message);
    }

    /// <summary>
    /// Changes for pairs nobody subscribed to are dropped; the value comes from the event args, not
    /// from a fresh read of the device.
    /// </summary>
    private void OnDevicePropertyChanged(object? sender, WebSocketPropertyChangedEventArgs e)
    {
        if (sender is not IWebSocketDevice device)
        {
            return;
        }

        var key = (device.DeviceId, e.PropertyId);

        if (!_subscriptions.ContainsKey(key))
        {
            return;
        }

        SendNotification("propertyChanged", new PropertyChangedParams
        {
            DeviceId = device.DeviceId,
            PropertyId = e.PropertyId,
            Value = e.Value
        });
    }

    private void OnDeviceSupportedPropertiesChanged(object? sender, EventArgs e)
    {
        if (sender is IWebSocketDevice device)
        {
            ScheduleDescriptorNotifications(device, properties: true, actions: false);
        }
    }

    private void OnDeviceSupportedActionsChanged(object? sender, EventArgs e)
    {
        if (sender is IWebSocketDevice device)
        {
            ScheduleDescriptorNotifications(device, properties: false, actions: true);
        }
    }

    /// <summary>
    /// Readiness feeds into ReadOnly and IsEnabled in the descriptors, so both descriptor sets are
    /// sent with force regardless of their signatures, after the device list. Doing this under
    /// SendGate updates the Last* signatures, so a debounced flush right after with identical
    /// descriptors sends nothing.
    /// </summary>
    private void OnDeviceStatusChanged(object? sender, EventArgs e)
    {
        if (sender is not IWebSocketDevice device)
        {
            return;
        }

        SendDevicesChanged();

        DescriptorNotifications state = GetDescriptorNotifications(device);
        lock (state.SendGate)
        {
            SendSupportedProperties(device, state, force: true);
            SendSupportedActions(device, state, force: true);
        }
    }

    /// <summary>
    /// GetOrAdd may build a throwaway instance under a race, but only the stored one is returned to
    /// every caller.
    /// </summary>
    private DescriptorNotifications GetDescriptorNotifications(IWebSocketDevice device)
        => _descriptorNotifications.GetOrAdd(device.DeviceId, _ => new DescriptorNotifications());

    /// <summary>
    /// Flags are ORed, so a property change and an action change in the same window are flushed
    /// together. Only the caller that flips IsScheduled from false starts a flush; later callers
    /// just mark flags.
    /// </summary>
    private void ScheduleDescriptorNotifications(IWebSocketDevice device, bool properties, bool actions)
    {
        DescriptorNotifications state = GetDescriptorNotifications(device);
        lock (state.Gate)
        {
            state.PropertiesPending |= properties;
            state.ActionsPending |= actions;

            if (state.IsScheduled)
            {
                return;
            }

            state.IsScheduled = true;
        }

        // Bursts of changes coalesce into a single notification pair carrying the settled
        // descriptors, instead of an intermediate snapshot per change. Sends are serialized per
        // device and compared against the last ones sent: identical descriptors (such as a pure
        // value change) send nothing. The property payloads strip "value", which already rides on
        // every propertyChanged notification.
        _ = FlushDescriptorNotificationsAsync(device, state);

        // Timeline: a change at 0 ms schedules the flush, changes at 10 and 30 ms only set flags,
        // and at 50 ms the flags are read and cleared, so a change at 60 ms schedules a new flush.
        async Task FlushDescriptorNotificationsAsync(IWebSocketDevice device, DescriptorNotifications state)
        {
            await Task.Delay(DescriptorNotificationDelay, _time);

            bool properties, actions;
            // Flags and IsScheduled are reset under Gate before sending, so a change that arrives
            // mid-send schedules another flush rather than being lost.
            lock (state.Gate)
            {
                properties = state.PropertiesPending;
                actions = state.ActionsPending;
                state.PropertiesPending = false;
                state.ActionsPending = false;
                state.IsScheduled = false;
            }

            // A device detached during the delay gets no descriptor notifications.
            if (!_deviceCache.ContainsKey(device.DeviceId))
            {
                return;
            }

            try
            {
                lock (state.SendGate)
                {
                    if (properties)
                    {
                        SendSupportedProperties(device, state, force: false);
                    }

                    if (actions)
                    {
                        SendSupportedActions(device, state, force: false);
                    }
                }
            }
            catch (Exception ex)
            {
                _log?.LogError(ex, "Sending the descriptor notifications of device '{DeviceName}' ({DeviceId}) failed.", device.Name, device.DeviceId);
            }
        }
    }

    /// <summary>
    /// The comparison uses DescriptorSignature, so descriptors that differ only in current values
    /// count as unchanged; force bypasses the comparison but still records the signature.
    /// </summary>
    private void SendSupportedProperties(IWebSocketDevice device, DescriptorNotifications state, bool force)
    {
        GetSupportedPropertiesResponse response = CreateSupportedPropertiesResponse(device);
        string signature = DescriptorSignature(response);
        if (!force && signature == state.LastProperties)
        {
            return;
        }

        state.LastProperties = signature;
        SendNotification("supportedPropertiesChanged", response);
    }

    private void SendSupportedActions(IWebSocketDevice device, DescriptorNotifications state, bool force)
    {
        GetSupportedActionsResponse response = CreateSupportedActionsResponse(device);
        // The signature is the full serialized response, so a change in an action's IsEnabled
        // alone is sent.
        string signature = JsonSerializer.Serialize(response, DtoSerializerContext.Default.GetSupportedActionsResponse);
        if (!force && signature == state.LastActions)
        {
            return;
        }

        state.LastActions = signature;
        SendNotification("supportedActionsChanged", response);
    }

    /// <summary>
    /// Serializes through the source-generated context and deletes each descriptor's "value"
    /// member; this relies on the context naming the array "properties" and the member "value", and
    /// Remove is a no-op when a descriptor has no value.
    /// </summary>
    private static string DescriptorSignature(GetSupportedPropertiesResponse response)
    {
        JsonNode node = JsonSerializer.SerializeToNode(response, DtoSerializerContext.Default.GetSupportedPropertiesResponse)!;
        foreach (JsonNode? property in node["properties"]!.AsArray())
        {
            property!.AsObject().Remove("value");
        }
        return node.ToJsonString();
    }

    /// <summary>
    /// Always carries the complete device list, not a diff.
    /// </summary>
    private void SendDevicesChanged()
        => SendNotification("devicesChanged", new GetDevicesResponse
        {
            Devices = GetAllDevices().Select(ToDeviceDto).ToList()
        });

    /// <summary>
    /// Returns a copied list, so callers enumerate a stable snapshot while the cache changes.
    /// </summary>
    private IEnumerable<IWebSocketDevice> GetAllDevices()
    {
        EnsureObservationCacheInSync();

        return _deviceCache.Values.ToList();
    }

    /// <summary>
    /// Applies the same per-class diff as OnProviderDevicesChanged to every provider but sends no
    /// devicesChanged; it runs on each lookup, so every request queries each provider's surfaces.
    /// </summary>
    private void EnsureObservationCacheInSync()
    {
        foreach (IDeviceControlSurfaceProvider provider in _providers)
        {
            IReadOnlyList<IWebSocketDevice> surfaces = GetWebSocketSurfaces(provider);
            var currentDeviceIds = surfaces.Select(d => d.DeviceId).ToHashSet();

            // ToList copies the stale devices before DetachDevice removes them from the cache.
            foreach (IWebSocketDevice device in _deviceCache.Values
                .Where(d => d.DeviceClass == provider.DeviceClass)
                .Where(d => !currentDeviceIds.Contains(d.DeviceId))
                .ToList())
            {
                DetachDevice(device);
            }

            foreach (IWebSocketDevice device in surfaces)
            {
                if (!_deviceCache.ContainsKey(device.DeviceId))
                {
                    AttachDevice(device);
                }
            }
        }
    }

    /// <summary>
    /// Re-syncs before the lookup, so a surface the provider just added is found and one it just
    /// dropped yields null.
    /// </summary>
    private IWebSocketDevice? FindDevice(string deviceId)
    {
        EnsureObservationCacheInSync();

        _deviceCache.TryGetValue(deviceId, out IWebSocketDevice? device);
        return device;
    }

    /// <summary>
    /// Code and Data come from the template error code; only the message is replaced.
    /// </summary>
    private static JsonRpcResponseDto CreateErrorReply(JsonRpcRequest request, JsonRpcErrorCodeDto error, string message)
    {
        return request.CreateErrorReply(new JsonRpcErrorCodeDto
        {
            Code = error.Code,
            Message = message,
            Data = error.Data
        });
    }

    /// <summary>
    /// Subclasses count too, e.g. ArgumentNullException as an ArgumentException and
    /// ObjectDisposedException as an InvalidOperationException.
    /// </summary>
    private static bool IsClientError(Exception ex)
        => ex is NotSupportedException or InvalidOperationException or ArgumentException;

    /// <summary>
    /// Readiness is read once and applied to every descriptor; categories are limited to those the
    /// listed properties use.
    /// </summary>
    private static GetSupportedPropertiesResponse CreateSupportedPropertiesResponse(IWebSocketDevice device)
    {
        bool isReady = device.Status == DeviceStatus.Ready;
        IReadOnlyList<WebSocketPropertyDescriptor> descriptors = device.GetSupportedProperties();

        return new GetSupportedPropertiesResponse
        {
            DeviceId = device.DeviceId,
            Properties = new List<PropertyDescriptorDto>(descriptors.Select(property => ToPropertyDescriptorDto(property, isReady))),
            Categories = ToCategoryDtos(device, descriptors.Select(property => property.CategoryId))
        };
    }

    private static GetSupportedActionsResponse CreateSupportedActionsResponse(IWebSocketDevice device)
    {
        bool isReady = device.Status == DeviceStatus.Ready;
        IReadOnlyList<DeviceAction> descriptors = device.GetActions();

        return new GetSupportedActionsResponse
        {
            DeviceId = device.DeviceId,
            Actions = new List<ActionDescriptorDto>(descriptors.Select(action => ToActionDescriptorDto(action, isReady))),
            Categories = ToCategoryDtos(device, descriptors.Select(action => action.CategoryId))
        };
    }

    /// <summary>Returns wire-level descriptors for the device's control categories that are actually used by a descriptor.</summary>
    private static IReadOnlyList<CategoryDto> ToCategoryDtos(IWebSocketDevice device, IEnumerable<string?> usedCategoryIds)
    {
        // Null category ids are dropped, so uncategorized descriptors add no category; output
        // order follows device.Categories, not descriptor order.
        var used = usedCategoryIds.OfType<string>().ToHashSet();
        return
        [
            .. device.Categories
                .Where(category => used.Contains(category.CategoryId))
                .Select(category => new CategoryDto
                {
                    CategoryId = category.CategoryId,
                    Name = category.Name,
                    CanReset = category.CanReset
                })
        ];
    }

    /// <summary>
    /// Any status not listed, including values added to DeviceStatus later, is reported as "error".
    /// </summary>
    private static string ToStatusString(DeviceStatus status) => status switch
    {
        DeviceStatus.Ready => "ready",
        DeviceStatus.Initializing => "initializing",
        DeviceStatus.PermissionRequired => "permissionRequired",
        DeviceStatus.SetupRequired => "setupRequired",
        _ => "error"
    };

    private static string DeviceNotReadyMessage(IWebSocketDevice device)
        => $"Device '{device.Name}' can't be used right now (status '{ToStatusString(device.Status)}').";

    private static string ActionNotSupportedMessage(IWebSocketDevice device, string actionId)
        => $"Action '{actionId}' is not supported on device '{device.Name}'. " +
           $"Call getSupportedActions to inspect the available actions.";

    private static string DeviceNotFoundMessage(string deviceId)
        => $"Device '{deviceId}' was not found. Call getDevices and use a currently available deviceId.";

    private static string PropertyNotSupportedMessage(IWebSocketDevice device, string propertyId)
        => $"Property '{propertyId}' is not supported on device '{device.Name}'. " +
           $"Call getSupportedProperties to inspect the available properties.";

    private static DeviceDto ToDeviceDto(IWebSocketDevice device)
    {
        return new DeviceDto
        {
            DeviceId = device.DeviceId,
            DeviceClass = device.DeviceClass,
            DeviceType = device.DeviceType,
            Name = device.Name,
            Status = ToStatusString(device.Status)
        };
    }

    /// <summary>
    /// ReadOnly is reported true while the device is not ready, so clients see every property
    /// locked during e.g. initialization; CanReset passes through unchanged.
    /// </summary>
    private static PropertyDescriptorDto ToPropertyDescriptorDto(WebSocketPropertyDescriptor descriptor, bool isDeviceReady)
    {
        return new PropertyDescriptorDto
        {
            PropertyId = descriptor.PropertyId,
            Name = descriptor.Name,
            DataType = descriptor.DataType,
            Value = descriptor.Value,
            ValueInfo = ToValueInfoDto(descriptor.ValueInfo),
            ReadOnly = descriptor.ReadOnly || !isDeviceReady,
            CategoryId = descriptor.CategoryId,
            CanReset = descriptor.CanReset
        };
    }

    /// <summary>
    /// A null ValueInfo stays null; enumeration values are wrapped with JsonValue.Create and a null
    /// Values list stays null.
    /// </summary>
    private static ValueInfoDto? ToValueInfoDto(WebSocketValueInfo? valueInfo)
    {
        if (valueInfo is null)
        {
            return null;
        }

        return new ValueInfoDto
        {
            Type = valueInfo.Type,
            Min = valueInfo.Min,
            Max = valueInfo.Max,
            StepSize = valueInfo.StepSize,
            Unit = valueInfo.Unit,
            Values = valueInfo.Values?.Select(value => new EnumValueDto
            {
                Value = JsonValue.Create(value.Value),
                DisplayName = value.DisplayName
            }).ToList()
        };
    }

    /// <summary>
    /// An action is enabled only on a ready device and when GetIsEnabled is absent or returns
    /// anything but false.
    /// </summary>
    private static ActionDescriptorDto ToActionDescriptorDto(DeviceAction action, bool isDeviceReady)
    {
        return new ActionDescriptorDto
        {
            ActionId = action.ActionId,
            Name = action.DisplayName,
            ParamsInfo = action.ParamsInfo,
            IsEnabled = isDeviceReady && action.GetIsEnabled?.Invoke() is not false,
            CategoryId = action.CategoryId
        };
    }

    /// <summary>
    /// Surfaces that do not implement IWebSocketDevice are ignored; the result is copied so later
    /// enumerations do not query the provider again.
    /// </summary>
    private static IReadOnlyList<IWebSocketDevice> GetWebSocketSurfaces(IDeviceControlSurfaceProvider provider)
        => [.. provider.GetSurfaces().OfType<IWebSocketDevice>()];

    /// <summary>
    /// The parameters are passed as object; nothing is sent while no callback is set.
    /// </summary>
    private void SendNotification<TNotificationParams>(
        string method,
        TNotificationParams notificationParams)
    {
        _sendNotification?.Invoke(method, notificationParams!);
    }
}
