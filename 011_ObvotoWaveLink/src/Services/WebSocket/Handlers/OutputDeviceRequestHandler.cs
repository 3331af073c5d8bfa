/*
 * Exposes output-device state to JSON-RPC clients: it answers getOutputDevices and setOutputDevice
 * requests and pushes outputDevicesChanged and outputDeviceChanged notifications when the device
 * view models change. StartAsync hooks the collection-changed and main-output events and creates
 * per-device property observations, stored in three concurrent dictionaries that StopAsync drains
 * again. Structural changes rebuild the whole device list plus the main output, while a single
 * mute or volume change sends a partial config carrying only that field. Device lists and
 * view-model writes go through the dispatcher queue, and DTO building and sending happen after
 * each await returns. Nothing is sent until SetNotificationCallback has supplied a sender.
 */
using System.Collections.Concurrent;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Networking;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.MixingTable;
using ObvotoDevice = Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

/// <summary>
/// Handles three kinds of output device: Obvoto devices with one output, XLRPro Obvoto devices
/// whose several endpoints are reported as one aggregated device, and other hardware endpoints,
/// which are reported as generic devices.
/// </summary>
internal sealed class OutputDeviceRequestHandler : IRequestHandler
{
    private readonly IDeviceListViewModel _deviceList;
    private readonly MainOutputDeviceViewModel _mainOutputDevice;
    private readonly MixingTableViewModel _mixingTableVm;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ITaskWrapper _task;
    private readonly WebSocketDtoBuilder _dtoBuilder;
    private readonly WebSocketOutputDeviceResolver _outputDeviceResolver;
    /// <summary>
    /// Stays null until SetNotificationCallback runs, and SendNotification invokes it
    /// null-conditionally, so notifications raised before that are dropped.
    /// </summary>
    private Action<string, object?>? _sendNotification;

    /// <summary>
    /// Observations are keyed by device ID so a device is never subscribed twice; the same ID may
    /// sit in both Obvoto dictionaries, one for the device's own properties and one for its output
    /// properties.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<ObvotoDevice.ObvotoDeviceViewModel>>
        _obvotoDeviceObservations = new();

    /// <summary>
    /// Only holds Obvoto devices that have an output. An entry is added when AudioOutputModel
    /// becomes non-null and removed when it becomes null.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<ObvotoDevice.ObvotoDeviceViewModel>>
        _obvotoOutputObservations = new();

    /// <summary>
    /// Keyed by the endpoint's DeviceId. VoiceMeeter devices are never added, because both the
    /// start-up scan and the collection handler filter them out.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<GenericOutputDeviceViewModel>>
        _genericOutputObservations = new();

    public OutputDeviceRequestHandler(
        IDeviceListViewModel deviceList,
        MainOutputDeviceViewModel mainOutputDevice,
        MixingTableViewModel mixingTableVm,
        IDispatcherQueueWrapper dispatcher,
        ITaskWrapper task,
        WebSocketDtoBuilder dtoBuilder,
        WebSocketDeviceIdentityStore outputDeviceIdentityStore)
    {
        _deviceList = deviceList;
        _mainOutputDevice = mainOutputDevice;
        _mixingTableVm = mixingTableVm;
        _dispatcher = dispatcher;
        _task = task;
        _dtoBuilder = dtoBuilder;
        // The resolver translates between WebSocket IDs and endpoint view models.
        // BuildMainOutputAsync uses it through GetId, and SetOutputDeviceHandlerAsync uses it
        // through Resolve.
        _outputDeviceResolver = new WebSocketOutputDeviceResolver(outputDeviceIdentityStore, deviceList);
    }

    public void RegisterHandlers(IJsonRpcServer server)
    {
        // getOutputDevices takes no typed parameters, while setOutputDevice has its params
        // deserialized into SetOutputDeviceRequest.
        server.AddRequestHandler("getOutputDevices", GetOutputDevicesHandlerAsync);
        server.AddRequestHandler<SetOutputDeviceRequest>("setOutputDevice", SetOutputDeviceHandlerAsync);
    }

    public void SetNotificationCallback(Action<string, object?> sendNotification)
    {
        _sendNotification = sendNotification;
    }

    public async Task StartAsync()
    {
        // Events are hooked before the existing devices are scanned. If a device is seen by both
        // the scan and a change event, the ContainsKey and TryAdd guards in the Observe methods
        // keep it subscribed only once.
        await _dispatcher.EnqueueAsync(() =>
        {
            _deviceList.PresentObvotoDevices.CollectionChanged += OnObvotoDevicesCollectionChanged;
            _deviceList.PresentHardwareOutputDevices.CollectionChanged +=
                OnGenericOutputDevicesCollectionChanged;
            _mainOutputDevice.SelectedOutputDeviceChanged += OnMainOutputDeviceChanged;

            foreach (var obvotoDevice in _deviceList.PresentObvotoDevices)
            {
                // Every present Obvoto device is watched for Name and AudioOutputModel changes,
                // but output properties only when it has an output, since a later AudioOutputModel
                // change starts or stops that second observation.
                ObserveObvotoDevice(obvotoDevice, true);
                if (IsRelevantObvotoDevice(obvotoDevice))
                    ObserveObvotoOutputDevice(obvotoDevice, true);
            }

            // The generic filter only drops VoiceMeeter devices. XLRPro endpoints are therefore
            // observed here too, even though the listing reports them through their Obvoto owner.
            foreach (var genericDevice in _deviceList.PresentHardwareOutputDevices.Where(IsRelevantGenericDevice))
                ObserveGenericOutputDevice(genericDevice, true);
        });
    }

    public async Task StopAsync()
    {
        // Unhooking happens before the observations are removed, so a collection event cannot add
        // a new observation while the dictionaries are being drained.
        await _dispatcher.EnqueueAsync(() =>
        {
            _deviceList.PresentObvotoDevices.CollectionChanged -= OnObvotoDevicesCollectionChanged;
            _deviceList.PresentHardwareOutputDevices.CollectionChanged -=
                OnGenericOutputDevicesCollectionChanged;
            _mainOutputDevice.SelectedOutputDeviceChanged -= OnMainOutputDeviceChanged;

            // Each ObserveX(false) call removes the entry it is iterating over.
            // ConcurrentDictionary enumeration tolerates this, so the loop does not throw.
            foreach (var observation in _obvotoDeviceObservations.Values)
                ObserveObvotoDevice(observation.Target, false);

            foreach (var observation in _obvotoOutputObservations.Values)
                ObserveObvotoOutputDevice(observation.Target, false);

            foreach (var observation in _genericOutputObservations.Values)
                ObserveGenericOutputDevice(observation.Target, false);
        });
    }

    internal async Task SendSingleOutputDeviceChanged(
        GenericOutputDeviceViewModel device)
    {
        // An XLRPro endpoint is reported as part of its owning Obvoto device's aggregated config;
        // if no owner is found it falls back to a plain generic config.
        if (device.WaveDeviceType == WaveDeviceType.WaveXLRPro)
        {
            // The owner lookup reads the device list, so it runs on the dispatcher. The config is
            // then built after the await.
            var obvotoDevice = await _dispatcher.EnqueueAsync(() =>
                _deviceList.GetObvotoDeviceByXlrProOutputEndpointId(device.DeviceId));
            if (obvotoDevice is not null)
            {
                var xlrProConfig =
                    await _dtoBuilder.BuildCompleteAggregatedXlrProOutputDeviceConfigAsync(obvotoDevice);
                SendNotification("outputDeviceChanged", xlrProConfig);
                return;
            }
        }

        var config = await _dtoBuilder.BuildCompleteGenericOutputDeviceConfigAsync(device);
        SendNotification("outputDeviceChanged", config);
    }

    private void OnObvotoDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Old items are handled before new items. For a Replace this drops the old device's
        // observations before the new device is subscribed, even when both share an ID.
        if (e.OldItems is not null)
        {
            foreach (var vm in e.OldItems.OfType<ObvotoDevice.ObvotoDeviceViewModel>())
            {
                // Both Obvoto observations are dropped regardless of relevance; unobserving an ID
                // that is not present is a no-op.
                ObserveObvotoDevice(vm, false);
                ObserveObvotoOutputDevice(vm, false);
            }
        }

        if (e.NewItems is not null)
        {
            foreach (var vm in e.NewItems.OfType<ObvotoDevice.ObvotoDeviceViewModel>())
            {
                ObserveObvotoDevice(vm, true);
                if (IsRelevantObvotoDevice(vm))
                    ObserveObvotoOutputDevice(vm, true);
            }
        }

        // The full list is resent on every change because a device appearing or leaving changes
        // the list itself. The task is discarded, so the handler returns without waiting for the
        // rebuild.
        _ = SendAllOutputDevicesChangedAsync();
    }

    private void OnGenericOutputDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            // Removal uses the same VoiceMeeter filter as addition, so it only targets IDs that
            // could have been observed.
            foreach (var vm in e.OldItems.OfType<GenericOutputDeviceViewModel>().Where(IsRelevantGenericDevice))
                ObserveGenericOutputDevice(vm, false);
        }

        if (e.NewItems is not null)
        {
            foreach (var vm in e.NewItems.OfType<GenericOutputDeviceViewModel>().Where(IsRelevantGenericDevice))
                ObserveGenericOutputDevice(vm, true);
        }

        _ = SendAllOutputDevicesChangedAsync();
    }

    /// <summary>
    /// Watches the Obvoto device view model itself: a Name change triggers a single-device
    /// notification, and an AudioOutputModel change switches the output observation on or off.
    /// </summary>
    private void ObserveObvotoDevice(ObvotoDevice.ObvotoDeviceViewModel vm, bool observe)
    {
        if (observe)
        {
            // This early check skips building a context for a device that is already observed. The
            // TryAdd below still guards the race between this check and the insert.
            if (_obvotoDeviceObservations.ContainsKey(vm.ID)) return;

            var observation = new ObservationContext<ObvotoDevice.ObvotoDeviceViewModel>(vm)
                .Add(
                    (_, e) =>
                    {
                        if (e.PropertyName == nameof(vm.Name))
                        {
                            // Devices without any output are not in the listed devices, so a
                            // rename of such a device sends nothing.
                            if (IsRelevantObvotoDevice(vm))
                                _ = SendObvotoOutputDeviceChangedAsync(vm);
                        }
                        else if (e.PropertyName == nameof(vm.AudioOutputModel))
                        {
                            // Gaining or losing an output decides whether the device appears in
                            // the list. That is why the output observation is toggled and the
                            // complete list is resent, rather than a single device.
                            if (vm.AudioOutputModel is not null)
                                ObserveObvotoOutputDevice(vm, true);
                            else
                                ObserveObvotoOutputDevice(vm, false);

                            _ = SendAllOutputDevicesChangedAsync();
                        }
                    },
                    h => vm.PropertyChanged += h,
                    h => vm.PropertyChanged -= h);

            // Insert-then-subscribe order matters: if another caller inserted the same ID first,
            // this context is discarded before it ever subscribes, so the view model never gets
            // two handlers.
            if (!_obvotoDeviceObservations.TryAdd(vm.ID, observation))
                return;

            observation.SubscribeAll();
        }
        else
        {
            // Removal comes before unsubscribing, so when two callers race only the one that
            // removed the entry unsubscribes. An ID that is not present makes TryRemove return
            // false and the method returns.
            if (!_obvotoDeviceObservations.TryRemove(vm.ID, out var observation)) return;

            observation.UnsubscribeAll();
        }
    }

    /// <summary>
    /// Subscribes to ObvotoDevicePropertiesViewModel, not to the device view model, because the
    /// mute and volume values live on the properties object.
    /// </summary>
    private void ObserveObvotoOutputDevice(ObvotoDevice.ObvotoDeviceViewModel vm, bool observe)
    {
        if (observe)
        {
            if (_obvotoOutputObservations.ContainsKey(vm.ID)) return;

            var observation = new ObservationContext<ObvotoDevice.ObvotoDeviceViewModel>(vm)
                .Add(
                    async (_, e) =>
                    {
                        OutputDeviceConfig? config = null;
                        // XLRPro devices react to the per-output mute and volume properties. Other
                        // devices react to IsOutputMuted and OutputVolume, and only while they
                        // have an AudioOutputModel.
                        if (vm.IsXLRPro)
                        {
                            switch (e.PropertyName)
                            {
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel
                                    .IsOutputHeadphone1Muted):
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel
                                    .IsOutputHeadphone2Muted):
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel
                                    .IsOutputLineOutMuted):
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel.IsOutputUSBOutMuted):
                                    // The flags are includeMute, includeVolume and includeMixId.
                                    // (true, false, false) builds a config carrying only the mute
                                    // state, which for XLRPro goes through the aggregated builder.
                                    config = await BuildObvotoOutputDeviceConfigWithPartialAggregationAsync(
                                        vm, true, false, false);
                                    break;

                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel
                                    .OutputVolumeLineOut):
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel
                                    .OutputVolumeHeadphone1):
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel
                                    .OutputVolumeHeadphone2):
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel.OutputVolumeUSBOut):
                                    config = await BuildObvotoOutputDeviceConfigWithPartialAggregationAsync(
                                        vm, false, true, false);
                                    break;
                            }
                        }
                        else if (vm.AudioOutputModel is not null)
                        {
                            switch (e.PropertyName)
                            {
                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel.IsOutputMuted):
                                    config = await BuildObvotoOutputDeviceConfigWithPartialAggregationAsync(
                                        vm, true, false, false);
                                    break;

                                case nameof(ObvotoDevice.ObvotoDevicePropertiesViewModel.OutputVolume):
                                    config = await BuildObvotoOutputDeviceConfigWithPartialAggregationAsync(
                                        vm, false, true, false);
                                    break;
                            }
                        }

                        // Any other property name leaves config null, so only the listed mute and
                        // volume changes produce a notification.
                        if (config is not null) SendNotification("outputDeviceChanged", config);
                    },
                    h => vm.ObvotoDevicePropertiesViewModel.PropertyChanged += h,
                    h => vm.ObvotoDevicePropertiesViewModel.PropertyChanged -= h);

            // Same add-then-subscribe order as ObserveObvotoDevice, so a duplicate context never
            // subscribes.
            if (!_obvotoOutputObservations.TryAdd(vm.ID, observation))
                return;

            observation.SubscribeAll();
        }
        else
        {
            if (!_obvotoOutputObservations.TryRemove(vm.ID, out var observation)) return;

            observation.UnsubscribeAll();
        }
    }

    /// <summary>
    /// Watches a generic endpoint: mute and volume send partial configs, while FriendlyName sends a
    /// complete one because the name is not covered by those flags.
    /// </summary>
    private void ObserveGenericOutputDevice(GenericOutputDeviceViewModel vm, bool observe)
    {
        if (observe)
        {
            if (_genericOutputObservations.ContainsKey(vm.DeviceId)) return;

            var observation = new ObservationContext<GenericOutputDeviceViewModel>(vm)
                .Add(
                    async (_, e) =>
                    {
                        OutputDeviceConfig? config = null;

                        switch (e.PropertyName)
                        {
                            case nameof(vm.IsMuted):
                                config = await _dtoBuilder.BuildGenericOutputDeviceConfigAsync(vm, true, false,
                                    false);
                                break;

                            case nameof(vm.Volume):
                                config = await _dtoBuilder.BuildGenericOutputDeviceConfigAsync(vm, false, true,
                                    false);
                                break;
                            
                            case nameof(vm.FriendlyName):
                                // A rename rebuilds the whole config for this one device. It does
                                // not resend the full list.
                                config = await _dtoBuilder.BuildCompleteGenericOutputDeviceConfigAsync(vm);
                                break;
                        }

                        if (config is not null) SendNotification("outputDeviceChanged", config);
                    },
                    h => vm.PropertyChanged += h,
                    h => vm.PropertyChanged -= h);

            // Same insert-then-subscribe guard as the Obvoto observations, keyed by DeviceId
            // rather than ID.
            if (!_genericOutputObservations.TryAdd(vm.DeviceId, observation))
                return;

            observation.SubscribeAll();
        }
        else
        {
            if (!_genericOutputObservations.TryRemove(vm.DeviceId, out var observation)) return;

            observation.UnsubscribeAll();
        }
    }

    /// <summary>
    /// The new selection passed in is ignored. BuildMainOutputAsync reads the current selection
    /// itself when the full list is rebuilt.
    /// </summary>
    private void OnMainOutputDeviceChanged(object? sender, GenericOutputDeviceViewModel e)
    {
        _ = SendAllOutputDevicesChangedAsync();
    }

    /// <summary>
    /// The device list and the main output are captured in two separate dispatcher trips, so they
    /// are snapshots taken at slightly different moments.
    /// </summary>
    private async Task SendAllOutputDevicesChangedAsync()
    {
        var configs = await BuildAllOutputDeviceConfigsAsync();
        var mainOutput = await BuildMainOutputAsync();

        SendNotification("outputDevicesChanged", new GetOutputDevicesResponse
        {
            MainOutput = mainOutput,
            OutputDevices = configs.ToArray()
        });
    }

    private async Task SendObvotoOutputDeviceChangedAsync(ObvotoDevice.ObvotoDeviceViewModel vm)
    {
        var config = await BuildObvotoOutputDeviceConfigWithAggregationAsync(vm);
        SendNotification("outputDeviceChanged", config);
    }

    private async Task<List<OutputDeviceConfig>> BuildAllOutputDeviceConfigsAsync()
    {
        var configs = new List<OutputDeviceConfig>();

        // Both collections are copied on the dispatcher, and the configs are built afterwards from
        // these copies. The slow builders therefore never enumerate the live collections.
        var (obvotoDevices, genericOutputDevices) = await _dispatcher.EnqueueAsync(() =>
        {
            var obvoto = _deviceList.PresentObvotoDevices.ToList();
            // Only Unknown-type hardware outputs are listed as generic devices; endpoints of
            // Obvoto hardware appear through their Obvoto device instead.
            var generic = _deviceList.PresentHardwareOutputDevices
                .Where(o => o.WaveDeviceType == WaveDeviceType.NoWaveDevice).ToList();
            return (obvoto, generic);
        });

        // Several XLRPro view models can share one WebSocketDeviceId. Grouping turns them into one
        // aggregated entry, built from the first member of each group; for example, two view
        // models sharing ID "A" yield one config.
        var xlrProGroups = obvotoDevices
            .Where(d => d.IsXLRPro)
            .GroupBy(d => d.WebSocketDeviceId);

        // Non-XLRPro Obvoto devices without an output are left out of the list.
        var nonXlrProDevices = obvotoDevices.Where(d => !d.IsXLRPro && d.AudioOutputModel is not null);

        // The list is ordered XLRPro aggregates first, then single-output Obvoto devices, then
        // generic endpoints. Each config is awaited in turn, so a slow builder delays the ones
        // after it.
        foreach (var group in xlrProGroups)
            configs.Add(
                await _dtoBuilder.BuildCompleteAggregatedXlrProOutputDeviceConfigAsync(group.First()));

        foreach (var device in nonXlrProDevices)
            configs.Add(await _dtoBuilder.BuildCompleteObvotoOutputDeviceConfigAsync(device));

        foreach (var device in genericOutputDevices)
            configs.Add(await _dtoBuilder.BuildCompleteGenericOutputDeviceConfigAsync(device));

        return configs;
    }

    /// <summary>
    /// All flags default to false. Callers set exactly one of them, so the config carries only the
    /// field that changed, and XLRPro devices are routed to the aggregated builder.
    /// </summary>
    private async Task<OutputDeviceConfig> BuildObvotoOutputDeviceConfigWithPartialAggregationAsync(
        ObvotoDevice.ObvotoDeviceViewModel vm,
        bool includeMute = false,
        bool includeVolume = false,
        bool includeMixId = false)
    {
        if (vm.IsXLRPro)
            return await _dtoBuilder.BuildAggregatedXlrProOutputDeviceConfigAsync(vm, includeMute, includeVolume,
                includeMixId);
        return await _dtoBuilder.BuildObvotoOutputDeviceConfigAsync(vm, includeMute, includeVolume, includeMixId);
    }

    /// <summary>
    /// Full counterpart of the partial builder, used when the whole device must be described again,
    /// such as after a rename.
    /// </summary>
    private async Task<OutputDeviceConfig> BuildObvotoOutputDeviceConfigWithAggregationAsync(
        ObvotoDevice.ObvotoDeviceViewModel vm)
    {
        if (vm.IsXLRPro)
            return await _dtoBuilder.BuildCompleteAggregatedXlrProOutputDeviceConfigAsync(vm);
        return await _dtoBuilder.BuildCompleteObvotoOutputDeviceConfigAsync(vm);
    }

    private void SendNotification(string method, object? notificationParams)
    {
        // Invoked with whatever callback is current, and silently skipped when none has been set.
        _sendNotification?.Invoke(method, notificationParams);
    }

    /// <summary>
    /// The main output is a pair: the device ID, plus the output within that device. For a plain
    /// endpoint both hold the same resolved ID; for an XLRPro endpoint the device ID is the owning
    /// Obvoto device.
    /// </summary>
    internal async Task<MainOutput> BuildMainOutputAsync()
    {
        // Runs entirely on the dispatcher, because it reads the selected device and searches the
        // device list.
        return await _dispatcher.EnqueueAsync(() =>
        {
            var selectedOutputDevice = _mainOutputDevice.SelectedOutputDevice;
            // With no selection both IDs are empty strings, so clients still receive a MainOutput
            // object rather than null.
            if (selectedOutputDevice is null)
                return new MainOutput { OutputDeviceId = "", OutputId = "" };

            var immDeviceId = selectedOutputDevice.DeviceId;

            var obvotoDevice =
                _deviceList.GetObvotoDeviceByXlrProOutputEndpointId(immDeviceId);
            if (obvotoDevice is not null)
            {
                // For an endpoint E owned by XLRPro device D, the result is OutputDeviceId =
                // D.WebSocketOutputDeviceId and OutputId = GetId(E, E). The owner's ID groups the
                // endpoint under the aggregated device.
                var xlrProOutputId = _outputDeviceResolver.GetId(immDeviceId, immDeviceId);
                return new MainOutput
                    { OutputDeviceId = obvotoDevice.WebSocketOutputDeviceId, OutputId = xlrProOutputId };
            }

            var genericWebSocketId = _outputDeviceResolver.GetId(immDeviceId, immDeviceId);
            return new MainOutput { OutputDeviceId = genericWebSocketId, OutputId = genericWebSocketId };
        });
    }

    /// <summary>
    /// Replies with the same payload shape that outputDevicesChanged notifications carry, built by
    /// the same two calls.
    /// </summary>
    private async Task<JsonRpcResponseDto> GetOutputDevicesHandlerAsync(JsonRpcRequest request)
    {
        var configs = await BuildAllOutputDeviceConfigsAsync();
        var mainOutput = await BuildMainOutputAsync();

        var response = new GetOutputDevicesResponse
        {
            MainOutput = mainOutput,
            OutputDevices = configs.ToArray()
        };
        return request.CreateReply(response);
    }

    /// <summary>
    /// Applies the main-output change first, then each output update in order. An invalid ID or mix
    /// returns InvalidParams at that point, and changes already applied earlier in the request stay
    /// in place.
    /// </summary>
    internal async Task<JsonRpcResponseDto> SetOutputDeviceHandlerAsync(
        JsonRpcRequest<SetOutputDeviceRequest> request)
    {
        // The analytics event is sent before any validation, so rejected requests are counted too.
        WeakReferenceMessenger.Default.Send(new AnalyticsEvent(
            AnalyticsEventType.StreamDeckMethodSetOutputDevice, 1));

        var prm = request.RequestParams;

        if (prm.MainOutput is not null)
        {
            // OutputId takes priority, and OutputDeviceId is only used when OutputId is null.
            var mainOutputId = prm.MainOutput.OutputId ?? prm.MainOutput.OutputDeviceId;
            var mainOutputVm = await _dispatcher.EnqueueAsync(() =>
            {
                // A raw endpoint DeviceId match is tried first. Otherwise the resolver maps a
                // WebSocket ID, and the result counts only if that same object is in
                // OutputDevices.
                var byId = _mainOutputDevice.OutputDevices.FirstOrDefault(d => d.DeviceId == mainOutputId);
                if (byId is not null)
                    return byId;

                var resolved = _outputDeviceResolver.Resolve(mainOutputId);
                return _mainOutputDevice.OutputDevices.FirstOrDefault(d => ReferenceEquals(d, resolved));
            });
            // An ID that matches nothing rejects the whole request, before any per-output updates
            // are applied.
            if (mainOutputVm is null)
                return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

            // Setting SelectedOutputDevice can raise SelectedOutputDeviceChanged, and
            // OnMainOutputDeviceChanged then broadcasts the new list while the request is still
            // running.
            await _dispatcher.EnqueueAsync(() => { _mainOutputDevice.SelectedOutputDevice = mainOutputVm; });
        }

        if (prm.OutputDevice is not null)
        {
            // Each entry in Outputs is resolved and applied on its own. A failure on the third
            // entry leaves the first two already changed.
            foreach (var outputUpdate in prm.OutputDevice.Outputs)
            {
                var (obvotoVm, genericVm) = await _dispatcher.EnqueueAsync(() =>
                {
                    // The per-output ID is resolved first. The device-level ID is the fallback
                    // when it does not resolve, so a single-output device can be addressed by its
                    // device ID alone.
                    var generic = _outputDeviceResolver.Resolve(outputUpdate.Id)
                        ?? _outputDeviceResolver.Resolve(prm.OutputDevice.Id);
                    // The Obvoto owner is matched by its WebSocket output ID, or else by owning
                    // the resolved endpoint either as its single output or as one of its XLRPro
                    // outputs.
                    var obvoto = _deviceList.PresentObvotoDevices.FirstOrDefault(device =>
                                     device.WebSocketOutputDeviceId == prm.OutputDevice.Id)
                                 ?? (generic is not null
                                     ? _deviceList.PresentObvotoDevices.FirstOrDefault(device =>
                                         device.AudioOutputModel?.EndpointId == generic.DeviceId ||
                                         device.AudioOutputModelsForXLRPro.Any(output =>
                                             output.EndpointId == generic.DeviceId))
                                     : null);
                    return (obvoto, generic);
                });

                // An output is rejected only when neither an Obvoto owner nor an endpoint could be
                // found.
                if (obvotoVm is null && genericVm is null)
                    return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

                // Mix assignment needs an endpoint, so it is ignored when only an Obvoto device
                // was resolved. An empty MixId removes the endpoint from every mix; null leaves
                // mixes untouched.
                if (outputUpdate.MixId is not null && genericVm is not null)
                {
                    if (string.IsNullOrEmpty(outputUpdate.MixId))
                    {
                        await _dispatcher.EnqueueAsync(() =>
                        {
                            foreach (var mix in _mixingTableVm.OutputMixList)
                                mix.RemoveOutputDeviceFromMixCommand.Execute(genericVm);
                        });
                    }
                    else
                    {
                        // A non-empty MixId must match an existing mix Id; otherwise the request
                        // fails with InvalidParams.
                        var mix = await _dispatcher.EnqueueAsync(() =>
                            _mixingTableVm.OutputMixList.FirstOrDefault(m => m.Id == outputUpdate.MixId));
                        if (mix is null)
                            return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);

                        await _dispatcher.EnqueueAsync(() =>
                        {
                            // Assignment passes the endpoint's IOAudioDeviceInfo, while removal
                            // above passes the view model itself.
                            mix.AssignOutputDeviceToMixCommand.Execute(genericVm.IOAudioDeviceInfo);
                        });
                    }
                }

                if (obvotoVm is not null)
                {
                    var props = obvotoVm.ObvotoDevicePropertiesViewModel;
                    // XLRPro updates need a per-output ID, because the device has several
                    // endpoints. Without outputUpdate.Id nothing is changed, and the request still
                    // succeeds.
                    if (obvotoVm.IsXLRPro)
                    {
                        await _dispatcher.EnqueueAsync(() =>
                        {
                            if (outputUpdate.Id is not null)
                            {
                                // The endpoint is matched using the resolved DeviceId when one
                                // exists, or else the raw output ID, which handles clients that
                                // send endpoint IDs directly.
                                var xlrOutput =
                                    obvotoVm.AudioOutputModelsForXLRPro.FirstOrDefault(m =>
                                        m.EndpointId == (genericVm?.DeviceId ?? outputUpdate.Id));
                                if (xlrOutput is not null)
                                {
                                    if (outputUpdate.Level.HasValue)
                                    {
                                        // Levels are passed through ClampPercentage before being
                                        // applied, both here and in every other volume write
                                        // below.
                                        props.SetVolumeForXLRProOutput(xlrOutput, outputUpdate.Level.Value.ClampPercentage());
                                    }

                                    if (outputUpdate.IsMuted.HasValue)
                                        props.SetIsMutedForXLRProOutput(xlrOutput, outputUpdate.IsMuted.Value);

                                    // The same values are also written to the endpoint's generic
                                    // view model, so both views of the endpoint receive the new
                                    // level and mute state.
                                    if (genericVm is not null)
                                    {
                                        if (outputUpdate.Level.HasValue)
                                        {
                                            genericVm.Volume =
                                                outputUpdate.Level.Value.ClampPercentage(); 
                                        }

                                        if (outputUpdate.IsMuted.HasValue)
                                            genericVm.IsMuted = outputUpdate.IsMuted.Value;
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        await _dispatcher.EnqueueAsync(() =>
                        {
                            // Mute is skipped for devices that SupportsOutputMute rejects, while
                            // the level is still applied; the request does not fail because of the
                            // skipped mute.
                            if (outputUpdate.IsMuted.HasValue && SupportsOutputMute(obvotoVm))
                                props.IsOutputMuted = outputUpdate.IsMuted.Value;
                            if (outputUpdate.Level.HasValue)
                                props.OutputVolume = outputUpdate.Level.Value.ClampPercentage();
                        });
                    }
                }
                else if (genericVm is not null)
                {
                    // This branch covers endpoints with no Obvoto owner. Only here are mute and
                    // volume written to the generic view model directly.
                    await _dispatcher.EnqueueAsync(() =>
                    {
                        if (outputUpdate.IsMuted.HasValue)
                            genericVm.IsMuted = outputUpdate.IsMuted.Value;
                        if (outputUpdate.Level.HasValue)
                            genericVm.Volume = outputUpdate.Level.Value.ClampPercentage();
                    });
                }
            }
        }

        // The reply echoes the request parameters. It does not re-read the resulting state, so
        // clients learn the actual values from the change notifications.
        return request.CreateReply(prm);
    }

    private static bool SupportsOutputMute(ObvotoDevice.ObvotoDeviceViewModel vm)
    {
        // Only the WaveXLR type is excluded. Every other type, including NoWaveDevice, is treated
        // as supporting output mute.
        return vm.WaveDeviceType != WaveDeviceType.WaveXLR;
    }

    private static bool IsRelevantObvotoDevice(ObvotoDevice.ObvotoDeviceViewModel vm)
    {
        // A device counts as relevant when it has a single output or at least one XLRPro output.
        // Devices with neither are not output-observed, and a rename of such a device sends
        // nothing.
        return vm.AudioOutputModel is not null || vm.AudioOutputModelsForXLRPro.Any();
    }

    private static bool IsRelevantGenericDevice(GenericOutputDeviceViewModel vm)
    {
        // Only VoiceMeeter devices are excluded, so every other DeviceType is observed.
        return vm.DeviceType != Obvoto.WaveLink.AppLogic.Models.AudioDeviceType.VoiceMeeter;
    }
}
