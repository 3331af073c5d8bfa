/*
 * Exposes the mixing table view model through a JSON-RPC server. It answers requests that read
 * channels and mixes, change their levels, mutes and effects, and add apps to channels. It also
 * pushes change notifications through a callback. StartAsync hooks the input channel and output
 * mix lists on the dispatcher and builds one ObservationContext per channel, effect, mix and mix
 * element, kept by id in concurrent dictionaries. Each property or collection change on those view
 * models becomes a DTO from WebSocketDtoBuilder, sent as "channelChanged", "channelsChanged",
 * "mixChanged" or "mixesChanged". Requests whose id the remote mixer handler recognizes go to that
 * handler instead of the local view models.
 */
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Wrapper;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

internal sealed class MixingTableRequestHandler : IRequestHandler
{
    private readonly MixingTableViewModel _mixingTableVm;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ITaskWrapper _task;
    private readonly WebSocketDtoBuilder _dtoBuilder;
    private readonly SubscriptionRequestHandler _subscriptionHandler;
    private readonly IRemoteMixerRequestHandler _remoteMixers;
    /// <summary>
    /// Stays null until SetNotificationCallback is called; until then SendNotification drops every
    /// notification without error.
    /// </summary>
    private Action<string, object>? _sendNotification;

    /// <summary>
    /// Raised once for every device added to or removed from a mix's OutputDevices, with the same
    /// event args in both cases, so a listener gets only the device id and not the direction of the
    /// change.
    /// </summary>
    public event EventHandler<MixOutputDeviceChangedEventArgs>? MixOutputDeviceChanged;

    /// <summary>
    /// Keyed by channel Id; each entry holds the subscriptions that ObserveChannel(false) later
    /// detaches, and a present key is what stops a channel being observed twice.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<MixingTableInputChannelViewModel>>
        _channelObservations = new();

    private readonly ConcurrentDictionary<string, ObservationContext<MixingTableOutputMixViewModel>>
        _mixObservations = new();

    /// <summary>
    /// Keyed by the element's AudioInputMixId, which identifies one channel inside one mix.
    /// </summary>
    private readonly ConcurrentDictionary<AudioInputMixId, ObservationContext<MixingTableElementViewModel>>
        _mixElementObservations = new();

    /// <summary>
    /// Keyed by effect ConfigId, so any effect whose ConfigId is already present is not observed
    /// again, whichever channel it belongs to.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<AudioEffectViewModel>>
        _effectObservations = new();

    public MixingTableRequestHandler(MixingTableViewModel mixingTableVm, IDispatcherQueueWrapper dispatcher,
        ITaskWrapper task, WebSocketDtoBuilder dtoBuilder, SubscriptionRequestHandler subscriptionHandler,
        IRemoteMixerRequestHandler remoteMixers)
    {
        _mixingTableVm = mixingTableVm;
        _dispatcher = dispatcher;
        _task = task;
        _dtoBuilder = dtoBuilder;
        _subscriptionHandler = subscriptionHandler;
        _remoteMixers = remoteMixers;
    }

    /// <summary>
    /// getChannels and getMixes take no parameters; the other three methods bind typed request
    /// parameters.
    /// </summary>
    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler("getChannels", GetChannelsHandlerAsync);
        server.AddRequestHandler<SetChannelRequest>("setChannel", SetChannelHandlerAsync);
        server.AddRequestHandler<AddToChannelRequest>("addToChannel", AddToChannelHandlerAsync);
        server.AddRequestHandler("getMixes", GetMixesHandlerAsync);
        server.AddRequestHandler<SetMixRequest>("setMix", SetMixHandlerAsync);
    }

    public void SetNotificationCallback(Action<string, object> sendNotification)
    {
        _sendNotification = sendNotification;
    }

    /// <summary>
    /// Runs on the dispatcher because the view model collections and their events are bound to that
    /// thread; it hooks both lists and observes every channel and mix already present, with the id
    /// checks in ObserveChannel and ObserveMix preventing duplicate subscriptions.
    /// </summary>
    public async Task StartAsync()
    {
        await _dispatcher.EnqueueAsync(() =>
        {
            _mixingTableVm.InputChannelList.CollectionChanged += OnInputChannelListChanged;
            _mixingTableVm.OutputMixList.CollectionChanged += OnOutputMixListChanged;
            foreach (var channel in _mixingTableVm.InputChannelList)
                ObserveChannel(channel, true);
            foreach (var mix in _mixingTableVm.OutputMixList)
                ObserveMix(mix, true);
        });
    }

    /// <summary>
    /// Mirrors StartAsync: it unhooks both lists and detaches every channel and mix context, and
    /// through them their effects and mix elements.
    /// </summary>
    public async Task StopAsync()
    {
        await _dispatcher.EnqueueAsync(() =>
        {
            _mixingTableVm.InputChannelList.CollectionChanged -= OnInputChannelListChanged;
            _mixingTableVm.OutputMixList.CollectionChanged -= OnOutputMixListChanged;
            foreach (var channel in _mixingTableVm.InputChannelList)
                ObserveChannel(channel, false);
            foreach (var mix in _mixingTableVm.OutputMixList)
                ObserveMix(mix, false);
        });
    }

    // --- Channel List / Observe ---

    private void OnInputChannelListChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // A Reset carries no OldItems, so every observed channel is dropped by walking the
        // dictionary and the current list is observed again; Values returns a snapshot, so
        // removing entries inside the loop is allowed.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            foreach (var context in _channelObservations.Values)
                ObserveChannel(context.Target, false);
            foreach (var channel in _mixingTableVm.InputChannelList)
                ObserveChannel(channel, true);
        }
        else
        {
            if (e.OldItems != null)
                foreach (var channel in e.OldItems.OfType<MixingTableInputChannelViewModel>())
                    ObserveChannel(channel, false);
            if (e.NewItems != null)
                foreach (var channel in e.NewItems.OfType<MixingTableInputChannelViewModel>())
                    ObserveChannel(channel, true);
        }

        // Any list change pushes the complete channel list; the returned task is discarded, so the
        // handler does not wait for the notification.
        _ = SendChannelsChangedAsync();
    }

    private void ObserveChannel(MixingTableInputChannelViewModel channel, bool observe)
    {
        if (observe)
        {
            // Runs before the duplicate check, so subscriptions are refreshed even for a channel
            // that is already observed.
            _subscriptionHandler.RefreshChannelSubscriptions(channel);

            if (_channelObservations.ContainsKey(channel.Id))
                return;

            // One context holds three kinds of subscription: channel properties, the channel's
            // InputChannels collection and, when present, its effect list.
            var context = new ObservationContext<MixingTableInputChannelViewModel>(channel)
                .Add(async (sender, e) =>
                    {
                        // Volume and mute changes send a config built with only one flag set, name
                        // and icon changes send the complete config, and any other property sends
                        // nothing.
                        ChannelConfig? config = null;
                        switch (e.PropertyName)
                        {
                            case "InputChannelVolume":
                                config = await _dtoBuilder.BuildChannelConfigAsync(channel, true, false, false, false, false, false);
                                break;
                            case "IsMuted":
                                config = await _dtoBuilder.BuildChannelConfigAsync(channel, false, true, false, false, false, false);
                                break;
                            case "Name":
                            case "SelectedIcon":
                                config = await _dtoBuilder.BuildCompleteChannelConfigAsync(channel);
                                break;
                        }

                        if (config != null)
                            SendNotification("channelChanged", config);
                    },
                    h => channel.PropertyChanged += h, h => channel.PropertyChanged -= h)
                .Add(async (sender, e) =>
                    {
                        // Any change to the channel's InputChannels collection sends a config with
                        // the fourth and sixth flags set.
                        var config =
                            await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, false, true, false, true);
                        SendNotification("channelChanged", config);
                    },
                    h => channel.InputChannels.CollectionChanged += h, h => channel.InputChannels.CollectionChanged -= h);

            // The effect list is optional; without it, effect changes on this channel produce no
            // notifications.
            if (channel.AudioEffectListViewModel != null)
            {
                var audioEffectList = channel.AudioEffectListViewModel;
                // Removed effects are unobserved before added ones are observed, and then a config
                // with only the fifth flag set is sent.
                context.Add(async (sender, e) =>
                    {
                        if (e.OldItems != null)
                            foreach (var effect in e.OldItems.Cast<AudioEffectViewModel>())
                                ObserveChannelEffect(channel, effect, false);
                        if (e.NewItems != null)
                            foreach (var effect in e.NewItems.Cast<AudioEffectViewModel>())
                                ObserveChannelEffect(channel, effect, true);
                        var config =
                            await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, false, false, true, false);
                        SendNotification("channelChanged", config);
                    },
                    h => audioEffectList.AudioEffectsList.CollectionChanged += h,
                    h => audioEffectList.AudioEffectsList.CollectionChanged -= h);

                // Observe existing effects
                foreach (var effect in audioEffectList.AudioEffectsList)
                    ObserveChannelEffect(channel, effect, true);
            }

            // TryAdd covers a race with another caller that passed the ContainsKey check; the
            // loser returns without subscribing, so its context never receives events.
            if (!_channelObservations.TryAdd(channel.Id, context))
                return;
            context.SubscribeAll();
        }
        else
        {
            // A channel that was never observed is ignored, so unobserving twice does nothing.
            if (!_channelObservations.TryRemove(channel.Id, out var context))
                return;
            context.UnsubscribeAll();

            // Unobserve effects
            if (channel.AudioEffectListViewModel != null)
                foreach (var effect in channel.AudioEffectListViewModel.AudioEffectsList)
                    ObserveChannelEffect(channel, effect, false);

            // The subscription handler is refreshed only after the context is detached; the
            // returned task is not awaited.
            _subscriptionHandler.RefreshChannelSubscriptionAsync(channel.Id);
        }
    }

    private void ObserveChannelEffect(MixingTableInputChannelViewModel channel, AudioEffectViewModel effect,
        bool observe)
    {
        if (observe)
        {
            if (_effectObservations.ContainsKey(effect.ConfigId))
                return;

            var context = new ObservationContext<AudioEffectViewModel>(effect)
                .Add(async (sender, e) =>
                {
                    // Only IsEnabled and DisplayName changes are reported, as the owning channel's
                    // config with the effects flag set.
                    if (e.PropertyName is "IsEnabled" or "DisplayName")
                    {
                        var config =
                            await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, false, false, true, false);
                        SendNotification("channelChanged", config);
                    }
                }, h => effect.PropertyChanged += h, h => effect.PropertyChanged -= h);

            // Same race guard as for channels: only the context that wins TryAdd is subscribed.
            if (!_effectObservations.TryAdd(effect.ConfigId, context))
                return;
            context.SubscribeAll();
        }
        else
        {
            if (!_effectObservations.TryRemove(effect.ConfigId, out var context))
                return;
            context.UnsubscribeAll();
        }
    }

    private async Task SendChannelsChangedAsync()
    {
        // The list is copied on the dispatcher because this method can continue away from that
        // thread, and building the configs afterwards uses the copy rather than the live
        // collection.
        var channels = await _dispatcher.EnqueueAsync(() => _mixingTableVm.InputChannelList.ToArray());
        var configs = new List<ChannelConfig>(channels.Length);
        foreach (var channel in channels)
            configs.Add(await _dtoBuilder.BuildCompleteChannelConfigAsync(channel));

        var notification = new GetChannelsResponse { Channels = configs.ToArray() };
        SendNotification("channelsChanged", notification);
    }

    // --- Mix List / Observe ---

    private async void OnOutputMixListChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Same Reset handling as the channel list, with Values again giving a snapshot that
        // survives removals.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            foreach (var context in _mixObservations.Values)
                ObserveMix(context.Target, false);
            foreach (var mix in _mixingTableVm.OutputMixList)
                ObserveMix(mix, true);
        }
        else
        {
            if (e.OldItems != null)
                foreach (var mix in e.OldItems.OfType<MixingTableOutputMixViewModel>())
                    ObserveMix(mix, false);
            if (e.NewItems != null)
                foreach (var mix in e.NewItems.OfType<MixingTableOutputMixViewModel>())
                    ObserveMix(mix, true);
        }

        // Unlike SendChannelsChangedAsync, this walks the live OutputMixList and waits for each
        // config before sending "mixesChanged".
        var mixes = new List<MixConfig>();
        foreach (var mix in _mixingTableVm.OutputMixList)
            mixes.Add(await _dtoBuilder.BuildCompleteMixConfigAsync(mix));

        var notification = new GetMixesResponse { Mixes = mixes.ToArray() };
        SendNotification("mixesChanged", notification);
    }

    private void ObserveMix(MixingTableOutputMixViewModel mix, bool observe)
    {
        if (observe)
        {
            if (_mixObservations.ContainsKey(mix.Id))
                return;

            var context = new ObservationContext<MixingTableOutputMixViewModel>(mix)
                .Add((sender, e) =>
                {
                    // Only name and icon changes on the mix itself send the complete mix config;
                    // other mix properties are not reported here.
                    if (e.PropertyName is "Name" or "SelectedIcon")
                        _ = QueueMixChangedAsync(mix);
                }, h => mix.PropertyChanged += h, h => mix.PropertyChanged -= h)
                .Add(async (sender, e) => await OnMixVolumeChangedAsync(mix, e),
                    h => mix.VirtualMixOutputDevice.PropertyChanged += h,
                    h => mix.VirtualMixOutputDevice.PropertyChanged -= h)
                .Add(async (object? _, NotifyCollectionChangedEventArgs e) => await OnMixElementsChangedAsync(mix, e),
                    h => mix.Elements.CollectionChanged += h,
                    h => mix.Elements.CollectionChanged -= h)
                .Add((object? _, NotifyCollectionChangedEventArgs e) =>
                    {
                        // Added and removed output devices both raise MixOutputDeviceChanged, one
                        // event per device.
                        if (e.OldItems != null)
                            foreach (var device in e.OldItems.OfType<GenericOutputDeviceViewModel>())
                                MixOutputDeviceChanged?.Invoke(this,
                                    new MixOutputDeviceChangedEventArgs { DeviceId = device.DeviceId });
                        if (e.NewItems != null)
                            foreach (var device in e.NewItems.OfType<GenericOutputDeviceViewModel>())
                                MixOutputDeviceChanged?.Invoke(this,
                                    new MixOutputDeviceChangedEventArgs { DeviceId = device.DeviceId });
                    }, h => mix.OutputDevices.CollectionChanged += h,
                    h => mix.OutputDevices.CollectionChanged -= h);

            // The mix's existing elements are observed only after this TryAdd succeeds, so a
            // context that lost the race leaves the elements untouched.
            if (!_mixObservations.TryAdd(mix.Id, context))
                return;
            context.SubscribeAll();

            // Observe existing mixing channels in the mix
            foreach (var mixChannel in mix.Elements)
                ObserveMixElement(mixChannel, true);
        }
        else
        {
            // Elements are unobserved after the mix context is detached, and the subscription
            // refresh comes last, without being awaited.
            if (!_mixObservations.TryRemove(mix.Id, out var context))
                return;
            context.UnsubscribeAll();

            // Unobserve all mixing channels in the mix
            foreach (var mixChannel in mix.Elements)
                ObserveMixElement(mixChannel, false);

            _subscriptionHandler.RefreshMixSubscriptionAsync(mix.Id);
        }
    }

    private void ObserveMixElement(MixingTableElementViewModel mixElement, bool observe)
    {
        if (observe)
        {
            // Update our lists BEFORE notifications are enabled!
            _subscriptionHandler.RefreshChannelInMixSubscription(mixElement);

            // Checked after the subscription refresh, so an element that is already observed still
            // gets its subscription lists updated.
            if (_mixElementObservations.ContainsKey(mixElement.Id))
                return;

            var context = new ObservationContext<MixingTableElementViewModel>(mixElement)
                .Add(async (sender, e) =>
                {
                    // Receive updates when muted, volume changed or the channel gets added/removed from a mix
                    if (e.PropertyName is "IsMuted" or "VolumeLevel" or "IsInMix")
                    {
                        // This is a bit overkill since Volume and IsMuted are just applied to a webSocket mix config (not to a channel config),
                        // but for simplicity we will just renew the channel config that contains all mixes where the channel is in.
                        var channel = mixElement.InputChannelViewModel;
                        // Mute, volume and membership changes all send the input channel's config
                        // with only the third flag set, the one that carries its mixes.
                        var channelConfig =
                            await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, true, false, false, false);
                        SendNotification("channelChanged", channelConfig);
                    }
                }, h => mixElement.PropertyChanged += h, h => mixElement.PropertyChanged -= h);

            // Only the context that wins TryAdd is subscribed.
            if (!_mixElementObservations.TryAdd(mixElement.Id, context))
                return;
            context.SubscribeAll();
        }
        else
        {
            // An element that is not observed is ignored, and then no subscription refresh happens
            // either.
            if (!_mixElementObservations.TryRemove(mixElement.Id, out var context))
                return;
            context.UnsubscribeAll();

            // Update our lists AFTER notifications are disabled!
            _subscriptionHandler.RefreshChannelInMixSubscriptionAsync(mixElement.InputChannelViewModel.Id,
                mixElement.OutputMixViewModel.Id);
        }
    }

    /// <summary>
    /// Volume and mute on the virtual output device send a partial mix config; any other property
    /// of that device sends the complete mix config.
    /// </summary>
    private async Task OnMixVolumeChangedAsync(MixingTableOutputMixViewModel mix, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case "Volume":
            {
                var config = await _dtoBuilder.BuildMixConfigAsync(mix, true, false, false);
                SendNotification("mixChanged", config);
                break;
            }
            case "IsMuted":
            {
                var config = await _dtoBuilder.BuildMixConfigAsync(mix, false, true, false);
                SendNotification("mixChanged", config);
                break;
            }
            default:
                _ = QueueMixChangedAsync(mix);
                break;
        }
    }

    /// <summary>
    /// Keeps element observations in step with a mix's Elements and reports every affected channel,
    /// since a channel's config lists the mixes it is in.
    /// </summary>
    private async Task OnMixElementsChangedAsync(MixingTableOutputMixViewModel mix, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            // Observed elements of this mix are matched by reference to the mix and copied to an
            // array first, because ObserveMixElement removes entries while the loop runs.
            foreach (var context in _mixElementObservations
                         .Where(kvp => kvp.Value.Target.OutputMixViewModel == mix).Select(kvp => kvp.Value.Target)
                         .ToArray())
                ObserveMixElement(context, false);
            foreach (var mixChannel in mix.Elements)
                ObserveMixElement(mixChannel, true);
            // Distinct gives each channel one notification: three elements from two channels
            // produce two "channelChanged" messages.
            var affectedChannels = mix.Elements.Select(element => element.InputChannelViewModel).Distinct().ToArray();
            foreach (var channel in affectedChannels)
            {
                var config = await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, true, false, false, false);
                SendNotification("channelChanged", config);
            }
            return;
        }

        // Removed and added elements each send their own notification, so a channel that appears
        // twice in one change is reported twice.
        if (e.OldItems != null)
        {
            foreach (var mixChannel in e.OldItems.OfType<MixingTableElementViewModel>())
            {
                ObserveMixElement(mixChannel, false);
                var channel = mixChannel.InputChannelViewModel;
                var config = await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, true, false, false, false);
                SendNotification("channelChanged", config);
            }
        }

        if (e.NewItems != null)
        {
            foreach (var mixChannel in e.NewItems.OfType<MixingTableElementViewModel>())
            {
                ObserveMixElement(mixChannel, true);
                var channel = mixChannel.InputChannelViewModel;
                var config = await _dtoBuilder.BuildChannelConfigAsync(channel, false, false, true, false, false, false);
                SendNotification("channelChanged", config);
            }
        }
    }

    /// <summary>
    /// Builds the complete mix config and sends it as soon as the builder finishes.
    /// </summary>
    private async Task QueueMixChangedAsync(MixingTableOutputMixViewModel mix)
    {
        SendNotification("mixChanged", await _dtoBuilder.BuildCompleteMixConfigAsync(mix));
    }

    // --- Handlers ---

    private async Task<JsonRpcResponseDto> GetChannelsHandlerAsync(JsonRpcRequest request)
    {
        // Returns the complete config of every channel in list order; an empty list gives an empty
        // Channels array.
        var channels = new List<ChannelConfig>(_mixingTableVm.InputChannelList.Count);
        foreach (var channel in _mixingTableVm.InputChannelList)
        {
            var config = await _dtoBuilder.BuildCompleteChannelConfigAsync(channel);
            channels.Add(config);
        }

        var response = new GetChannelsResponse { Channels = channels.ToArray() };
        return request.CreateReply(response);
    }

    private async Task<JsonRpcResponseDto> SetChannelHandlerAsync(JsonRpcRequest<SetChannelRequest> request)
    {
        // The analytics event is sent before any validation, so failed and remote requests are
        // counted too.
        WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.StreamDeckMethodSetChannel,
            1));

        var prm = request.RequestParams;
        // Remote ids never reach the local view models: success echoes the parameters and failure
        // returns InvalidParams.
        if (_remoteMixers.IsRemoteId(prm.Id))
        {
            return await _remoteMixers.TrySetChannelAsync(prm)
                ? request.CreateReply(prm)
                : request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
        }

        // The channel is looked up on the dispatcher; an unknown id returns InvalidParams before
        // anything changes.
        var channelVm = await _dispatcher
            .EnqueueAsync(() => _mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == prm.Id));
        if (channelVm == null)
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

        // Update channel level
        if (prm.Level.HasValue)
            await _dispatcher.EnqueueAsync(() =>
                channelVm.InputChannelVolume = prm.Level.Value.ClampPercentage());

        // Every change is applied in its own dispatcher call, in order. An unknown mix or effect
        // id further down returns an error, but earlier changes stay applied: with Level set and
        // one unknown mix id, the volume still changes.
        if (prm.IsMuted.HasValue)
            await _dispatcher.EnqueueAsync(() => channelVm.IsMuted = prm.IsMuted.Value);

        // Update mix levels of the current channel
        if (prm.Mixes != null)
        {
            foreach (var mixUpdate in prm.Mixes)
            {
                // The element is resolved on the dispatcher from the channel and the mix id in the
                // update.
                var element = await _dispatcher.EnqueueAsync(() => GetMixingTableElement(channelVm, mixUpdate.Id));
                if (element == null)
                    return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

                if (mixUpdate.Level.HasValue)
                    await _dispatcher.EnqueueAsync(() => element.VolumeLevel = mixUpdate.Level.Value.ClampPercentage());

                if (mixUpdate.IsMuted.HasValue)
                    await _dispatcher.EnqueueAsync(() => element.IsMuted = mixUpdate.IsMuted.Value);
            }
        }

        // Effect updates are skipped without error when the channel has no effect list.
        if (prm.Effects != null && channelVm.AudioEffectListViewModel != null)
        {
            foreach (var effectUpdate in prm.Effects)
            {
                // Effects are matched by ConfigId, and only IsEnabled is changed.
                var effectVm = await _dispatcher.EnqueueAsync(() =>
                    channelVm.AudioEffectListViewModel.AudioEffectsList.FirstOrDefault(e =>
                        e.ConfigId == effectUpdate.Id));
                if (effectVm == null)
                    return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

                await _dispatcher.EnqueueAsync(() => effectVm.IsEnabled = effectUpdate.IsEnabled);
            }
        }

        // The reply echoes the request parameters, not the values after clamping.
        return request.CreateReply(prm);
    }

    private async Task<JsonRpcResponseDto> AddToChannelHandlerAsync(JsonRpcRequest<AddToChannelRequest> request)
    {
        WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.StreamDeckMethodAddToChannel,
            1));

        var prm = request.RequestParams;
        var channelVm = await _dispatcher
            .EnqueueAsync(() => _mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == prm.ChannelId));
        if (channelVm == null)
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

        // Should not happen, because of the way we build our channel list, but let's be safe.
        if (channelVm.InputChannelType != InputChannelType.Software)
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

        // AppId must be non-blank and at most 260 characters.
        if (string.IsNullOrWhiteSpace(prm.AppId) || prm.AppId.Length > 260)
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
        // The app is identified by the display name given as AppId.
        var appInfo = AppInfo.FromDisplayName(prm.AppId);

        // Add app to channel
        await _dispatcher.EnqueueAsync(() =>
            channelVm.AddInputChannelCommand.Execute(new AddInputArguments(appInfo)));

        // Build response
        var channelConfig = await _dtoBuilder.BuildCompleteChannelConfigAsync(channelVm);
        // The requested app is appended to the built app list and DistinctBy keeps the first entry
        // per id, so an existing entry with the same id wins; if the config has no app list, Apps
        // stays null.
        var apps = channelConfig.Apps?.Append(new Dto.App { Id = prm.AppId, Name = prm.AppId })
            .DistinctBy(a => a.Id)
            .ToArray();

        // Copies every field of the complete channel config and replaces only Apps.
        var response = new AddToChannelResponse
        {
            Id = channelConfig.Id,
            Name = channelConfig.Name,
            Type = channelConfig.Type,
            Mixes = channelConfig.Mixes,
            Level = channelConfig.Level,
            IsMuted = channelConfig.IsMuted,
            Apps = apps,
            Effects = channelConfig.Effects,
            Image = channelConfig.Image
        };
        return request.CreateReply(response);
    }

    private async Task<JsonRpcResponseDto> GetMixesHandlerAsync(JsonRpcRequest request)
    {
        // Returns the complete config of every mix in list order; an empty list gives an empty
        // Mixes array.
        var mixes = new List<MixConfig>(_mixingTableVm.OutputMixList.Count);
        foreach (var mix in _mixingTableVm.OutputMixList)
        {
            var config = await _dtoBuilder.BuildCompleteMixConfigAsync(mix);
            mixes.Add(config);
        }

        var response = new GetMixesResponse { Mixes = mixes.ToArray() };
        return request.CreateReply(response);
    }

    private async Task<JsonRpcResponseDto> SetMixHandlerAsync(JsonRpcRequest<SetMixRequest> request)
    {
        WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.StreamDeckMethodSetMix, 1));

        var prm = request.RequestParams;
        // Remote mixes are handled the same way as remote channels in SetChannelHandlerAsync.
        if (_remoteMixers.IsRemoteId(prm.Id))
        {
            return await _remoteMixers.TrySetMixAsync(prm)
                ? request.CreateReply(prm)
                : request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
        }

        // Unknown mix ids return InvalidParams before any change.
        var mix = _mixingTableVm.OutputMixList.FirstOrDefault(m => m.Id == prm.Id);
        if (mix == null)
            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

        // Level and mute go to the mix's virtual output device, whose PropertyChanged is observed
        // in ObserveMix, so each change also sends a "mixChanged" notification.
        var virtualDev = mix.VirtualMixOutputDevice;
        if (prm.Level.HasValue)
            await _dispatcher.EnqueueAsync(() => virtualDev.Volume = prm.Level.Value.ClampPercentage());

        if (prm.IsMuted.HasValue)
            await _dispatcher.EnqueueAsync(() => virtualDev.IsMuted = prm.IsMuted.Value);

        // The reply echoes the request parameters.
        return request.CreateReply(prm);
    }

    /// <summary>
    /// Searches the elements of every mix in channel.Mix for the one whose input is this channel,
    /// compared by reference, and whose mix id matches; returns null when there is none.
    /// </summary>
    private static MixingTableElementViewModel? GetMixingTableElement(MixingTableInputChannelViewModel channel,
        string mixId)
    {
        return channel.Mix.SelectMany(m => m.Elements).FirstOrDefault(e =>
            e.InputChannelViewModel == channel && e.OutputMixViewModel.Id == mixId);
    }

    // --- Helpers ---

    private void SendNotification(string method, object notificationParams)
    {
        // Every outgoing notification passes through here and is dropped while no callback is set.
        _sendNotification?.Invoke(method, notificationParams);
    }
}
