/*
 * Serves the JSON-RPC "setSubscription" request, which turns two kinds of client notifications on
 * or off: the focused app and audio level meters. Focused-app notifications follow the routing
 * service's foreground-app event. Each one finds the matching software channel through the
 * dispatcher and builds that channel's config. Level-meter subscriptions live in one concurrent
 * map per meter kind, each paired with a map of the last level sent. A background loop, started by
 * the first subscription, waits 50 ms between passes and sends one batched "levelMeterChanged"
 * notification holding only levels that differ from the last one sent. The loop stops once all
 * subscription maps are empty, and every notification goes through the callback from
 * SetNotificationCallback.
 */
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

/// <summary>
/// The two identity stores are passed separately to build the output and input resolvers, and
/// remoteMixers decides which ids belong to remote mixes and channels and supplies their level
/// sources.
/// </summary>
internal sealed class SubscriptionRequestHandler(
    IAudioAppRouting appRouting,
    ITaskWrapper task,
    MixingTableViewModel mixingTableVm,
    IDeviceListViewModel deviceList,
    IDispatcherQueueWrapper dispatcher,
    WebSocketDtoBuilder dtoBuilder,
    ILogger<SubscriptionRequestHandler> log,
    WebSocketDeviceIdentityStore outputDeviceIdentityStore,
    WebSocketDeviceIdentityStore inputDeviceIdentityStore,
    IRemoteMixerRequestHandler remoteMixers) : IRequestHandler
{
    /// <summary>
    /// Pause between two polling passes, so a pass runs about 20 times a second at most, plus the
    /// time the pass itself takes.
    /// </summary>
    private static readonly TimeSpan _levelMeterPollIntervalMs = TimeSpan.FromMilliseconds(50);

    /// <summary>
    /// Mix meters are keyed by mix id and hold the view model itself, so refreshing a mix replaces
    /// or removes the whole entry.
    /// </summary>
    private readonly ConcurrentDictionary<string, MixingTableOutputMixViewModel> _subscribedMixLevelMeters = [];
    /// <summary>
    /// Channel meters wrap the view model in a mutable holder, so a refresh can swap or null it
    /// without dropping the key, and polling skips a null holder.
    /// </summary>
    private readonly ConcurrentDictionary<string, LevelMeterViewModelSubscription<MixingTableInputChannelViewModel>> _subscribedChannelLevelMeters = [];
    /// <summary>
    /// Keyed by the channel id plus the mix id, so one channel can have a separate meter in each
    /// mix.
    /// </summary>
    private readonly ConcurrentDictionary<ChannelMixLevelMeterId, LevelMeterViewModelSubscription<MixingTableElementViewModel>>
        _subscribedChannelInMixLevelMeters = [];
    /// <summary>
    /// Generic input devices are keyed by the client's SubId when it has one, else by its Id.
    /// </summary>
    private readonly ConcurrentDictionary<string, InputDeviceLevelMeterSubscription> _subscribedInputDeviceLevelMeters = [];
    private readonly ConcurrentDictionary<string, ObvotoDeviceViewModel> _subscribedObvotoDeviceLevelMeters = [];
    /// <summary>
    /// Keyed the same way as generic inputs, by SubId when present, else by Id.
    /// </summary>
    private readonly ConcurrentDictionary<string, OutputDeviceLevelMeterSubscription> _subscribedOutputDeviceLevelMeters = [];
    /// <summary>
    /// Each remote entry stores a function that is called on every pass and returns the current
    /// level, or null when none is available.
    /// </summary>
    private readonly ConcurrentDictionary<RemoteLevelMeterId, Func<AudioLevel?>> _subscribedRemoteLevelMeters = [];

    /// <summary>
    /// Last levels sent, one map per kind; when a key is missing, the next pass sends that level
    /// whatever its value, so removing an entry forces a resend.
    /// </summary>
    private readonly ConcurrentDictionary<string, AudioLevel> _lastMixLevels = [];
    private readonly ConcurrentDictionary<string, AudioLevel> _lastChannelLevels = [];
    private readonly ConcurrentDictionary<string, AudioLevel> _lastInputDeviceLevels = [];
    private readonly ConcurrentDictionary<string, AudioLevel> _lastOutputDeviceLevels = [];
    private readonly ConcurrentDictionary<ChannelMixLevelMeterId, AudioLevel> _lastChannelInMixLevels = [];
    private readonly ConcurrentDictionary<RemoteLevelMeterId, AudioLevel> _lastRemoteLevels = [];

    /// <summary>
    /// Stays null until SetNotificationCallback runs, and every send uses ?. so notifications are
    /// dropped until then.
    /// </summary>
    private Action<string, object>? _notificationSender;
    /// <summary>
    /// The token source and the loop task are set together when polling starts and reset to null
    /// together when it stops, so a null task means no loop is running.
    /// </summary>
    private CancellationTokenSource? _levelMeterPollingCts;
    private Task? _levelMeterPollingTask;

    /// <summary>
    /// Resolvers turn a client-side device id into a generic device view model and are only called
    /// inside dispatcher work.
    /// </summary>
    private readonly WebSocketOutputDeviceResolver _outputDeviceResolver = new(outputDeviceIdentityStore, deviceList);
    private readonly WebSocketInputDeviceResolver _inputDeviceResolver = new(inputDeviceIdentityStore, deviceList);

    /// <summary>
    /// Only "setSubscription" is registered; both subscription kinds arrive through it.
    /// </summary>
    public void RegisterHandlers(IJsonRpcServer server) =>
        server.AddRequestHandler<SetSubscriptionRequest>("setSubscription", SetSubscriptionHandlerAsync);

    public void SetNotificationCallback(Action<string, object> sendNotification) => _notificationSender = sendNotification;

    /// <summary>
    /// Nothing starts here, because polling only begins once the first level meter is subscribed.
    /// </summary>
    public Task StartAsync() => Task.CompletedTask;

    /// <summary>
    /// Unhooks the focus event first, so no focus notification starts after shutdown, then drops
    /// every meter and waits for the loop to end.
    /// </summary>
    public async Task StopAsync()
    {
        appRouting.LastForegroundAppChanged -= OnLastForegroundAppNameChanged;
        await ClearAllLevelMeterSubscriptionsAsync();
    }

    /// <summary>
    /// Handles focus before meters, so if the meter part fails with an error reply, the focus
    /// change has still been applied. A success reply echoes both request parts unchanged.
    /// </summary>
    private async Task<JsonRpcResponseDto> SetSubscriptionHandlerAsync(JsonRpcRequest<SetSubscriptionRequest> request)
    {
        SetSubscriptionRequest requestParams = request.RequestParams;

        if (requestParams.FocusedAppChanged is not null)
        {
            // Removing the handler first means repeated enables never attach it twice, and a
            // disable needs only this removal.
            appRouting.LastForegroundAppChanged -= OnLastForegroundAppNameChanged;

            if (requestParams.FocusedAppChanged.IsEnabled)
            {
                appRouting.LastForegroundAppChanged += OnLastForegroundAppNameChanged;
                //Callbacks for the attributes will be subscribed first after our response, 
                //so it's possible that when we delay we miss a foreground app change, but this is the best we can do.
                task.Run(async () =>
                {
                    try
                    {
                        await Task.Delay(TimeSpan.FromSeconds(1));
                        // Fires the handler once by hand so the client gets the current focused
                        // app without waiting for the next change.
                        OnLastForegroundAppNameChanged(this, EventArgs.Empty);
                    }
                    catch (Exception exception)
                    {
                        log.LogError(exception, "Failed to send initial focused app notification");
                    }
                });
            }
        }

        // A null LevelMeterChanged leaves all meter subscriptions as they are.
        if (requestParams.LevelMeterChanged is { } levelMeterSubscriptionConfig)
        {
            if (levelMeterSubscriptionConfig.IsEnabled)
            {
                if (!await SubscribeToLevelMeterAsync(levelMeterSubscriptionConfig))
                {
                    // Sent when the target is not found or the type is unknown; nothing is stored
                    // in those cases.
                    return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
                }
            }
            else
            {
                await UnsubscribeFromLevelMeterAsync(levelMeterSubscriptionConfig);
            }
        }

        SetSubscriptionResponse responseParams = new()
        {
            FocusedAppChanged = requestParams.FocusedAppChanged,
            LevelMeterChanged = requestParams.LevelMeterChanged
        };

        return request.CreateReply(responseParams);
    }

    /// <summary>
    /// This is async void because it is an event handler. Any exception is caught and logged here,
    /// since none may escape an async void method.
    /// </summary>
    private async void OnLastForegroundAppNameChanged(object? sender, EventArgs e)
    {
        try
        {
            // With no foreground app the name is empty, which only matches a channel input whose
            // name is also empty.
            string lastForegroundAppName = appRouting.LastForegroundApp?.AppInfo.DisplayName ?? string.Empty;
            // The list is read through the dispatcher, like every other view-model lookup here,
            // and the first software channel with an input of that name wins.
            MixingTableInputChannelViewModel? channelVm = await dispatcher.EnqueueAsync(
                () =>
                    mixingTableVm.InputChannelList.FirstOrDefault(c =>
                        c.InputChannelType == InputChannelType.Software && c.InputChannels.Any(i => i.Name == lastForegroundAppName)));

            // With no matching channel the notification is still sent, with a null channel.
            ChannelConfig? channelJson = channelVm is not null ? await dtoBuilder.BuildCompleteChannelConfigAsync(channelVm) : null;

            // Id and Name both carry the display name, because there is no separate app id here.
            _notificationSender?.Invoke("focusedAppChanged", new FocusedAppChangedNotification
            {
                Id = lastForegroundAppName,
                Name = lastForegroundAppName,
                Channel = channelJson
            });
        }
        catch (Exception exception)
        {
            log.LogError(exception, "Failed to send focused app notification");
        }
    }

    // ReSharper disable once InconsistentlySynchronizedField
    private bool HasActiveLevelMeterSubscriptions => !_subscribedMixLevelMeters.IsEmpty ||
                                                     !_subscribedChannelLevelMeters.IsEmpty ||
                                                     !_subscribedChannelInMixLevelMeters.IsEmpty ||
                                                     !_subscribedInputDeviceLevelMeters.IsEmpty ||
                                                     !_subscribedObvotoDeviceLevelMeters.IsEmpty ||
                                                     !_subscribedOutputDeviceLevelMeters.IsEmpty ||
                                                     !_subscribedRemoteLevelMeters.IsEmpty;

    /// <summary>
    /// Returns false when the target cannot be found or the type is unknown. Otherwise it stores or
    /// replaces the entry for the target's key, starts polling if needed and returns true, so
    /// subscribing twice to one target leaves a single entry.
    /// </summary>
    internal async Task<bool> SubscribeToLevelMeterAsync(LevelMeterSubscriptionConfig config)
    {
        // Checked before the type, so a remote id is never looked up in the local lists, whatever
        // its type.
        if (remoteMixers.IsRemoteId(config.Id))
        {
            // Remote mixes/channels are not in this app's view-model lists, so poll the level
            // source supplied by the remote mixer handler instead.
            Func<AudioLevel?>? source = remoteMixers.GetLevelMeterSource(config);
            if (source is null)
            {
                return false;
            }

            RemoteLevelMeterId remoteKey = RemoteLevelMeterId.From(config);
            _subscribedRemoteLevelMeters[remoteKey] = source;
            // Removing the last sample makes the next pass send the current level, even if it has
            // not changed, so a renewed subscription gets an initial value.
            _ = _lastRemoteLevels.TryRemove(remoteKey, out _);
        }
        else if (config.Type == "mix")
        {
            MixingTableOutputMixViewModel? mixVm = await dispatcher.EnqueueAsync(() =>
                mixingTableVm.OutputMixList.FirstOrDefault(m => m.Id == config.Id));

            if (mixVm == null)
            {
                return false;
            }

            // The last sent level is kept here, so a repeat subscription to a mix whose level has
            // not moved sends nothing until it moves.
            _subscribedMixLevelMeters.AddOrUpdate(mixVm.Id, mixVm, (_, _) => mixVm);
        }
        else if (config.Type == "channel")
        {
            // With no SubId this is the channel's own meter; otherwise SubId names a mix, and the
            // meter is this channel's element in that mix.
            if (string.IsNullOrWhiteSpace(config.SubId))
            {
                MixingTableInputChannelViewModel? chVm = await dispatcher.EnqueueAsync(() =>
                    mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == config.Id));

                if (chVm == null)
                {
                    return false;
                }

                // A new key gets a fresh holder; an existing holder is kept and its view model
                // swapped, and the swap drops the last level when the reference differs.
                _subscribedChannelLevelMeters.AddOrUpdate(
                    chVm.Id,
                    new LevelMeterViewModelSubscription<MixingTableInputChannelViewModel>(chVm),
                    (_, subscription) =>
                    {
                        UpdateChannelLevelMeterSubscription(chVm.Id, subscription, chVm);
                        return subscription;
                    });
            }
            else
            {
                // Two dispatcher hops, one to find the channel and one to find its element in the
                // named mix; either miss returns false.
                MixingTableInputChannelViewModel? inputChannel = await dispatcher.EnqueueAsync(() =>
                    mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == config.Id));

                if (inputChannel is null)
                {
                    return false;
                }

                MixingTableElementViewModel? channelElement = await dispatcher.EnqueueAsync(() =>
                    GetMixingTableElement(inputChannel, config.SubId));

                if (channelElement == null)
                {
                    return false;
                }

                // The channel's own id equals config.Id, since the channel was found by it;
                // PollLevelMeters sends this pair back as Id and SubId.
                ChannelMixLevelMeterId subscriptionId = new(inputChannel.Id, config.SubId);
                _subscribedChannelInMixLevelMeters.AddOrUpdate(
                    subscriptionId,
                    new LevelMeterViewModelSubscription<MixingTableElementViewModel>(channelElement),
                    (_, subscription) =>
                    {
                        UpdateChannelInMixLevelMeterSubscription(subscriptionId, subscription, channelElement);
                        return subscription;
                    });
            }
        }
        else if (config.Type == "input")
        {
            // An Obvoto device must match both the WebSocket device id and the input sub id; only
            // when none matches is a generic input device tried.
            ObvotoDeviceViewModel? obvoto = await dispatcher.EnqueueAsync(() =>
                deviceList.PresentObvotoDevices.FirstOrDefault(d =>
                    d.WebSocketDeviceId == config.Id &&
                    d.WebSocketInputSubId == config.SubId));

            if (obvoto is not null)
            {
                // Obvoto inputs are keyed by their input model id, not by the id the client sent.
                // Unsubscribe therefore has to search the values for the matching WebSocket ids.
                _subscribedObvotoDeviceLevelMeters.AddOrUpdate(obvoto.AudioInputModel.InputId.Id, obvoto, (_, _) => obvoto);
            }
            else
            {
                // SubId takes precedence over Id for both the lookup and the key. For example, Id
                // "dev" with SubId "in1" is keyed "in1", while the notification still reports Id
                // "dev" and SubId "in1" from the subscription record.
                string deviceIdForGeneric = config.SubId ?? config.Id;
                GenericInputDeviceViewModel? generic = await dispatcher.EnqueueAsync(() =>
                    _inputDeviceResolver.Resolve(deviceIdForGeneric));
                if (generic is null)
                {
                    return false;
                }

                InputDeviceLevelMeterSubscription sub = new(generic, config.Id, config.SubId);
                _subscribedInputDeviceLevelMeters.AddOrUpdate(deviceIdForGeneric, sub, (_, _) => sub);
            }
        }
        else if (config.Type == "output")
        {
            (ObvotoDeviceViewModel? Obvoto, GenericOutputDeviceViewModel? Generic) outputResult = await dispatcher.EnqueueAsync(() =>
            {
                // All three lookups run in one dispatcher call. The Obvoto search first matches
                // the WebSocket output ids, then falls back to the XLR pro endpoint lookup, using
                // the generic device's DeviceId when one was found and the raw id otherwise.
                string deviceId = config.SubId ?? config.Id;
                GenericOutputDeviceViewModel? generic = _outputDeviceResolver.Resolve(deviceId);
                ObvotoDeviceViewModel? obvoto =
                    deviceList.PresentObvotoDevices.FirstOrDefault(d =>
                        d.WebSocketOutputDeviceId == config.Id &&
                        d.WebSocketOutputSubId == config.SubId)
                    ?? deviceList.GetObvotoDeviceByXlrProOutputEndpointId(generic?.DeviceId ?? deviceId);
                return (obvoto, generic);
            });

            // Success needs only one of the two lookups to find something. But only a generic
            // device becomes a subscription, so an Obvoto-only match returns true and adds no
            // meter.
            if (outputResult.Generic is null && outputResult.Obvoto is null)
            {
                return false;
            }

            // No output subscription is made from an Obvoto device alone.
            if (outputResult.Generic is not null)
            {
                // Keyed by SubId ?? Id, the same key UnsubscribeFromLevelMeterAsync builds to
                // remove it.
                OutputDeviceLevelMeterSubscription sub = new(outputResult.Generic, config.Id, config.SubId);
                _subscribedOutputDeviceLevelMeters.AddOrUpdate(
                    config.SubId ?? config.Id,
                    sub,
                    (_, _) => sub);
            }
        }
        else
        {
            // Unknown types return before polling starts, so a bad request never starts the loop.
            return false;
        }

        // Runs after every successful subscribe and does nothing when the loop is already running.
        await StartPollingIfNeededAsync();
        return true;
    }

    /// <summary>
    /// Keys that are not subscribed are ignored without error. After the removal, polling stops if
    /// every subscription map is empty, even when this call removed nothing.
    /// </summary>
    internal async Task UnsubscribeFromLevelMeterAsync(LevelMeterSubscriptionConfig config)
    {
        if (remoteMixers.IsRemoteId(config.Id))
        {
            RemoteLevelMeterId remoteKey = RemoteLevelMeterId.From(config);
            // The last sample is removed only when a subscription was actually removed.
            if (_subscribedRemoteLevelMeters.TryRemove(remoteKey, out _))
            {
                _ = _lastRemoteLevels.TryRemove(remoteKey, out _);
            }
        }
        else if (config.Type == "mix")
        {
            if (_subscribedMixLevelMeters.TryRemove(config.Id, out _))
            {
                _ = _lastMixLevels.TryRemove(config.Id, out _);
            }
        }
        else if (config.Type == "channel")
        {
            if (string.IsNullOrWhiteSpace(config.SubId))
            {
                if (_subscribedChannelLevelMeters.TryRemove(config.Id, out _))
                {
                    _ = _lastChannelLevels.TryRemove(config.Id, out _);
                }
            }
            else
            {
                ChannelMixLevelMeterId subscriptionId = new(config.Id, config.SubId);
                if (_subscribedChannelInMixLevelMeters.TryRemove(subscriptionId, out _))
                {
                    _ = _lastChannelInMixLevels.TryRemove(subscriptionId, out _);
                }
            }
        }
        else if (config.Type == "input")
        {
            // Obvoto entries are keyed by input model id, so the values are searched for the
            // client's WebSocket ids; TryGetValue guards against an entry removed between reading
            // the keys and looking one up.
            string? obvotoKey = _subscribedObvotoDeviceLevelMeters
                .Keys
                .FirstOrDefault(k => _subscribedObvotoDeviceLevelMeters.TryGetValue(k, out ObvotoDeviceViewModel? d) &&
                                     d.WebSocketDeviceId == config.Id &&
                                     d.WebSocketInputSubId == config.SubId);

            if (obvotoKey is not null)
            {
                if (_subscribedObvotoDeviceLevelMeters.TryRemove(obvotoKey, out _))
                {
                    _ = _lastInputDeviceLevels.TryRemove(obvotoKey, out _);
                }
            }

            // This runs even when an Obvoto entry was removed above. A request that matched both
            // kinds removes both.
            string deviceId = config.SubId ?? config.Id;
            if (_subscribedInputDeviceLevelMeters.TryRemove(deviceId, out _))
            {
                _ = _lastInputDeviceLevels.TryRemove(deviceId, out _);
            }
        }
        else if (config.Type == "output")
        {
            // Uses the same SubId ?? Id key that the subscribe path stored.
            string deviceId = config.SubId ?? config.Id;
            if (_subscribedOutputDeviceLevelMeters.TryRemove(deviceId, out _))
            {
                _ = _lastOutputDeviceLevels.TryRemove(deviceId, out _);
            }
        }

        // Runs for every type, unknown ones included, so the loop never outlives the last
        // subscription.
        if (!HasActiveLevelMeterSubscriptions)
        {
            await StopPollingAsync();
        }
    }

    /// <summary>
    /// Maps are cleared before the loop is stopped, so a pass still running may read empty maps,
    /// and StopPollingAsync waits for that pass to finish.
    /// </summary>
    internal async Task ClearAllLevelMeterSubscriptionsAsync()
    {
        _subscribedChannelLevelMeters.Clear();
        _subscribedMixLevelMeters.Clear();
        _subscribedInputDeviceLevelMeters.Clear();
        _subscribedOutputDeviceLevelMeters.Clear();
        _subscribedChannelInMixLevelMeters.Clear();
        _subscribedObvotoDeviceLevelMeters.Clear();
        _subscribedRemoteLevelMeters.Clear();

        _lastChannelInMixLevels.Clear();
        _lastRemoteLevels.Clear();
        _lastChannelLevels.Clear();
        _lastMixLevels.Clear();
        _lastInputDeviceLevels.Clear();
        _lastOutputDeviceLevels.Clear();

        await StopPollingAsync();
    }

    /// <summary>
    /// Looks the channel up by id through the dispatcher. If it is gone, its subscriptions keep
    /// their keys with a null view model, and polling skips them until a later refresh finds the
    /// channel again.
    /// </summary>
    internal Task RefreshChannelSubscriptionAsync(string channelId) =>
        dispatcher.EnqueueAsync(() =>
        {
            MixingTableInputChannelViewModel? channel = mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == channelId);
            RefreshChannelSubscriptions(channelId, channel);
        });

    /// <summary>
    /// Takes the view model directly and runs on the caller's thread, without a dispatcher hop.
    /// </summary>
    internal void RefreshChannelSubscriptions(MixingTableInputChannelViewModel channel) => RefreshChannelSubscriptions(channel.Id, channel);

    /// <summary>
    /// Updates the channel's own meter and every channel-in-mix meter with this channel id; keys
    /// are never removed here, only view models swapped or nulled.
    /// </summary>
    private void RefreshChannelSubscriptions(string channelId, MixingTableInputChannelViewModel? channel)
    {
        if (_subscribedChannelLevelMeters.TryGetValue(channelId, out LevelMeterViewModelSubscription<MixingTableInputChannelViewModel>? channelSub))
        {
            UpdateChannelLevelMeterSubscription(channelId, channelSub, channel);
        }

        // Enumerating a ConcurrentDictionary while other threads change it does not throw, but an
        // entry added during the loop may or may not be visited.
        foreach ((ChannelMixLevelMeterId id, LevelMeterViewModelSubscription<MixingTableElementViewModel> value) in
                 _subscribedChannelInMixLevelMeters)
        {
            ChannelMixLevelMeterId key = id;
            LevelMeterViewModelSubscription<MixingTableElementViewModel> subscription = value;

            if (key.ChannelId != channelId)
            {
                continue;
            }

            // A missing channel nulls every in-mix element, and a missing mix nulls only that
            // element.
            MixingTableElementViewModel? channelElement = channel is null ? null : GetMixingTableElement(channel, key.MixId);
            UpdateChannelInMixLevelMeterSubscription(key, subscription, channelElement);
        }
    }

    /// <summary>
    /// Only acts on mixes that are already subscribed. Unlike channel refresh, a mix that has
    /// vanished is unsubscribed entirely, along with its last level.
    /// </summary>
    internal async Task RefreshMixSubscriptionAsync(string mixId)
    {
        if (_subscribedMixLevelMeters.ContainsKey(mixId))
        {
            MixingTableOutputMixViewModel? mixVm = await dispatcher.EnqueueAsync(() =>
                mixingTableVm.OutputMixList.FirstOrDefault(m => m.Id == mixId));

            if (mixVm != null)
            {
                // Replacing the view model keeps the last level, so an identical level from the
                // new view model is not resent.
                _subscribedMixLevelMeters.AddOrUpdate(mixId, mixVm, (_, _) => mixVm);
            }
            else
            {
                _ = _subscribedMixLevelMeters.TryRemove(mixId, out _);
                _ = _lastMixLevels.TryRemove(mixId, out _);
            }
        }
    }

    /// <summary>
    /// The whole refresh runs in one dispatcher call; an unsubscribed pair returns without a
    /// lookup.
    /// </summary>
    internal Task RefreshChannelInMixSubscriptionAsync(string channelId, string mixId)
    {
        ChannelMixLevelMeterId subscriptionId = new(channelId, mixId);
        return dispatcher.EnqueueAsync(() =>
        {
            if (!_subscribedChannelInMixLevelMeters.TryGetValue(
                    subscriptionId,
                    out LevelMeterViewModelSubscription<MixingTableElementViewModel>? subscription))
            {
                return;
            }

            MixingTableInputChannelViewModel? channel = mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == channelId);
            MixingTableElementViewModel? channelElement = channel is null ? null : GetMixingTableElement(channel, mixId);
            UpdateChannelInMixLevelMeterSubscription(subscriptionId, subscription, channelElement);
        });
    }

    /// <summary>
    /// The key comes from the element's own input channel and output mix ids, so only that pair's
    /// subscription is touched.
    /// </summary>
    internal void RefreshChannelInMixSubscription(MixingTableElementViewModel channelElement)
    {
        ChannelMixLevelMeterId subscriptionId = new(channelElement.InputChannelViewModel.Id, channelElement.OutputMixViewModel.Id);
        if (_subscribedChannelInMixLevelMeters.TryGetValue(
                subscriptionId,
                out LevelMeterViewModelSubscription<MixingTableElementViewModel>? subscription))
        {
            UpdateChannelInMixLevelMeterSubscription(subscriptionId, subscription, channelElement);
        }
    }

    /// <summary>
    /// Drops the last sent level when the view model reference changes, so the next pass sends the
    /// new source's level even if it is equal; the same reference keeps it. For example, a channel
    /// rebuilt while its level stays at (0.3, 0.3) is still reported once.
    /// </summary>
    private void UpdateChannelLevelMeterSubscription(
        string channelId,
        LevelMeterViewModelSubscription<MixingTableInputChannelViewModel> subscription,
        MixingTableInputChannelViewModel? channel)
    {
        if (!ReferenceEquals(subscription.ViewModel, channel))
        {
            _ = _lastChannelLevels.TryRemove(channelId, out _);
        }

        subscription.ViewModel = channel;
    }

    /// <summary>
    /// Same rule as the channel version, keyed by the channel and mix pair.
    /// </summary>
    private void UpdateChannelInMixLevelMeterSubscription(
        ChannelMixLevelMeterId subscriptionId,
        LevelMeterViewModelSubscription<MixingTableElementViewModel> subscription,
        MixingTableElementViewModel? channelElement)
    {
        if (!ReferenceEquals(subscription.ViewModel, channelElement))
        {
            _ = _lastChannelInMixLevels.TryRemove(subscriptionId, out _);
        }

        subscription.ViewModel = channelElement;
    }

    /// <summary>
    /// The swappable view model is read and written with Volatile, so the polling thread sees swaps
    /// made on the dispatcher thread. A null means the target is currently missing.
    /// </summary>
    private sealed class LevelMeterViewModelSubscription<T>(T viewModel) where T : class
    {
        private T _viewModel = viewModel;

        public T? ViewModel
        {
            get => Volatile.Read(ref _viewModel);
            set => Volatile.Write(ref _viewModel, value);
        }
    }

    // ReSharper disable InconsistentlySynchronizedField
    private async Task StartPollingIfNeededAsync()
    {
        // An existing task means a loop is running; it is only stopped if nothing is left to poll,
        // and otherwise left alone.
        if (_levelMeterPollingTask != null)
        {
            if (!HasActiveLevelMeterSubscriptions)
            {
                await StopPollingAsync();
            }

            return;
        }

        if (!HasActiveLevelMeterSubscriptions)
        {
            return;
        }

        // A fresh token source for each loop, so a source cancelled by an earlier stop is never
        // reused.
        _levelMeterPollingCts = new CancellationTokenSource();
        _levelMeterPollingTask = task.Run(() => PollingLoopAsync(_levelMeterPollingCts.Token));
    }

    /// <summary>
    /// Cancels, waits for the loop and ignores any exception from it, then resets both fields. This
    /// can be called when no loop exists, in which case only the reset happens.
    /// </summary>
    private async Task StopPollingAsync()
    {
        try
        {
            _levelMeterPollingCts?.Cancel();
            if (_levelMeterPollingTask is not null)
            {
                await _levelMeterPollingTask;
            }
        }
        catch
        {
            // Expected during shutdown / cancellation
        }

        _levelMeterPollingTask = null;
        _levelMeterPollingCts?.Dispose();
        _levelMeterPollingCts = null;
    }

    /// <summary>
    /// One pass, then a pause. OperationCanceledException from a pass ends the loop, while any
    /// other exception is logged and the loop carries on; after cancellation the while condition
    /// ends it.
    /// </summary>
    private async Task PollingLoopAsync(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                PollLevelMeters();
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch (Exception exception)
            {
                log.LogWarning(exception, "Level meter polling iteration failed");
            }

            await task.DelaySafe(_levelMeterPollIntervalMs, token);
        }
    }

    /// <summary>
    /// Reads every subscription once and collects changed levels into per-section lists that are
    /// created only on first use. For example, one mix changed and nothing else gives a
    /// notification with only Mixes set and the other sections null.
    /// </summary>
    internal void PollLevelMeters()
    {
        List<LevelMeter>? mixList = null;
        List<LevelMeter>? channelList = null;
        List<LevelMeter>? channelInMixList = null;
        List<LevelMeter>? inputDeviceList = null;
        List<LevelMeter>? outputDeviceList = null;

        foreach ((string id, MixingTableOutputMixViewModel vm) in _subscribedMixLevelMeters)
        {
            AudioLevel level = vm.AudioLevel;

            // A level is sent when no previous sample exists or it differs. For example, a
            // previous (0.4, 0.4) and a current (0.4, 0.5) is sent and stored, while an unchanged
            // level adds nothing.
            if (!_lastMixLevels.TryGetValue(id, out AudioLevel previous) || previous != level)
            {
                mixList ??= [];
                mixList.Add(new LevelMeter { Id = id, LevelLeftPercentage = level.Left, LevelRightPercentage = level.Right });
                _lastMixLevels[id] = level;
            }
        }

        foreach ((string id, LevelMeterViewModelSubscription<MixingTableInputChannelViewModel> subscription) in
                 _subscribedChannelLevelMeters)
        {
            MixingTableInputChannelViewModel? channel = subscription.ViewModel;
            // A null view model is skipped and its last level left as it is.
            if (channel is null)
            {
                continue;
            }

            AudioLevel level = channel.AudioLevel;

            if (!_lastChannelLevels.TryGetValue(id, out AudioLevel previous) || previous != level)
            {
                channelList ??= [];
                channelList.Add(new LevelMeter { Id = id, LevelLeftPercentage = level.Left, LevelRightPercentage = level.Right });
                _lastChannelLevels[id] = level;
            }
        }

        foreach ((ChannelMixLevelMeterId id, LevelMeterViewModelSubscription<MixingTableElementViewModel> subscription) in
                 _subscribedChannelInMixLevelMeters)
        {
            MixingTableElementViewModel? channelElement = subscription.ViewModel;
            if (channelElement is null)
            {
                continue;
            }

            AudioLevel level = channelElement.AudioLevel;

            if (!_lastChannelInMixLevels.TryGetValue(id, out AudioLevel previous) || previous != level)
            {
                channelInMixList ??= [];
                // A channel-in-mix meter is sent as a channel entry, with the channel id as Id and
                // the mix id as SubId.
                channelInMixList.Add(new LevelMeter
                {
                    Id = id.ChannelId,
                    SubId = id.MixId,
                    LevelLeftPercentage = level.Left,
                    LevelRightPercentage = level.Right
                });
                _lastChannelInMixLevels[id] = level;
            }
        }

        foreach ((RemoteLevelMeterId id, Func<AudioLevel?> source) in _subscribedRemoteLevelMeters)
        {
            // Null means no level is available for the remote entry — drop the last sample so a
            // stale level is never compared against.
            if (source() is not { } level)
            {
                // Removing the sample also means the first level after the gap is sent even if it
                // equals the old one.
                _ = _lastRemoteLevels.TryRemove(id, out _);
                continue;
            }

            if (!_lastRemoteLevels.TryGetValue(id, out AudioLevel previous) || previous != level)
            {
                LevelMeter sample = new()
                {
                    Id = id.Id,
                    SubId = id.SubId,
                    LevelLeftPercentage = level.Left,
                    LevelRightPercentage = level.Right
                };
                // A remote mix sample joins the local mix list; any other remote type goes to the
                // channel list.
                if (id.Type == "mix")
                {
                    mixList ??= [];
                    mixList.Add(sample);
                }
                else
                {
                    channelList ??= [];
                    channelList.Add(sample);
                }

                _lastRemoteLevels[id] = level;
            }
        }

        // Obvoto inputs and generic inputs share the one last-level map. A generic device key that
        // equals an Obvoto input id would clash.
        foreach ((string inputId, ObvotoDeviceViewModel vm) in _subscribedObvotoDeviceLevelMeters)
        {
            AudioLevel level = vm.AudioInputModel.AudioLevel;
            if (!_lastInputDeviceLevels.TryGetValue(inputId, out AudioLevel previous) || previous != level)
            {
                inputDeviceList ??= [];
                // Sent under the device's WebSocket ids, not under the input model id it is keyed
                // by.
                inputDeviceList.Add(new LevelMeter
                {
                    Id = vm.WebSocketDeviceId,
                    SubId = vm.WebSocketInputSubId,
                    LevelLeftPercentage = level.Left,
                    LevelRightPercentage = level.Right
                });
                _lastInputDeviceLevels[inputId] = level;
            }
        }

        foreach ((string deviceId, InputDeviceLevelMeterSubscription sub) in _subscribedInputDeviceLevelMeters)
        {
            AudioLevel level = sub.Vm.AudioLevel;
            if (!_lastInputDeviceLevels.TryGetValue(deviceId, out AudioLevel previous) || previous != level)
            {
                inputDeviceList ??= [];
                // Reports the ids the client subscribed with, not the map key.
                inputDeviceList.Add(new LevelMeter
                {
                    Id = sub.NotificationId,
                    SubId = sub.NotificationSubId,
                    LevelLeftPercentage = level.Left,
                    LevelRightPercentage = level.Right
                });
                _lastInputDeviceLevels[deviceId] = level;
            }
        }

        foreach ((string deviceId, OutputDeviceLevelMeterSubscription sub) in _subscribedOutputDeviceLevelMeters)
        {
            AudioLevel level = sub.Vm.AudioLevel;
            if (!_lastOutputDeviceLevels.TryGetValue(deviceId, out AudioLevel previous) || previous != level)
            {
                outputDeviceList ??= [];
                outputDeviceList.Add(new LevelMeter
                {
                    Id = sub.NotificationId,
                    SubId = sub.NotificationSubId,
                    LevelLeftPercentage = level.Left,
                    LevelRightPercentage = level.Right
                });
                _lastOutputDeviceLevels[deviceId] = level;
            }
        }

        // At most one notification per pass, and none when nothing changed.
        if (mixList != null || channelList != null || channelInMixList != null || inputDeviceList != null || outputDeviceList != null)
        {
            // Channel own meters come first, then in-mix meters. For example, two changed channels
            // and one changed channel-in-mix give three entries, and Channels stays null only when
            // both lists are null.
            LevelMeter[]? channels = channelList == null && channelInMixList == null
                ? null
                : [.. channelList ?? [], .. channelInMixList ?? []];

            _notificationSender?.Invoke("levelMeterChanged", new LevelMeterChangedNotification
            {
                Mixes = mixList?.ToArray(),
                Channels = channels,
                InputDevices = inputDeviceList?.ToArray(),
                OutputDevices = outputDeviceList?.ToArray()
            });
        }
    }
    // ReSharper restore InconsistentlySynchronizedField

    private static MixingTableElementViewModel? GetMixingTableElement(MixingTableInputChannelViewModel channel, string mixId) =>
        channel.Mix.SelectMany(m => m.Elements).FirstOrDefault(e => e.InputChannelViewModel == channel && e.OutputMixViewModel.Id == mixId);

    /// <summary>
    /// Value equality on both ids makes this a dictionary key that matches any instance built from
    /// the same strings.
    /// </summary>
    private readonly record struct ChannelMixLevelMeterId(string ChannelId, string MixId);

    // Remote mixes/channels are tracked apart from local entries; the Type keeps a mix and a
    // channel with the same ids from aliasing.
    private readonly record struct RemoteLevelMeterId(string Type, string Id, string? SubId)
    {
        /// <summary>
        /// SubId is kept only for a channel with a non-blank SubId and is null for every other
        /// type, so a mix "m1" with SubId "x" and one without share a key.
        /// </summary>
        public static RemoteLevelMeterId From(LevelMeterSubscriptionConfig config) =>
            new(config.Type, config.Id, config.Type == "channel" && !string.IsNullOrWhiteSpace(config.SubId) ? config.SubId : null);
    }

    /// <summary>
    /// Vm is the source of the meter, and the two notification ids are the client's original Id and
    /// SubId, echoed back in every sample.
    /// </summary>
    private record InputDeviceLevelMeterSubscription(
        GenericInputDeviceViewModel Vm,
        string NotificationId,
        string? NotificationSubId);

    /// <summary>
    /// Same shape as the input record, for output devices.
    /// </summary>
    private record OutputDeviceLevelMeterSubscription(
        GenericOutputDeviceViewModel Vm,
        string NotificationId,
        string? NotificationSubId);
}
