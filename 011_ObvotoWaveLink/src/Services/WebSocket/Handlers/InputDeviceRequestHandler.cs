/*
 * Connects the app's input-device view models to a JSON-RPC WebSocket interface. It answers
 * getInputDevices with a snapshot, applies setInputDevice updates, and pushes notifications when
 * devices or their properties change. StartAsync subscribes to the present-device collections and
 * builds one observation context per device or effect, kept in three concurrent dictionaries;
 * StopAsync detaches them again. Property changes become partial InputDeviceConfig DTOs built by
 * WebSocketDtoBuilder, while collection changes resend the whole list, both through the callback
 * given to SetNotificationCallback. XLR Pro view models that share a WebSocketDeviceId are
 * reported as one aggregated device, and every write to a view model is queued on the dispatcher.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

internal sealed class InputDeviceRequestHandler : IRequestHandler
{
    /// <summary>
    /// Holds one observation context per Obvoto device, keyed by the view model's ID. A key that is
    /// already present makes a repeated observe request a no-op, so a device is never subscribed
    /// twice.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<ObvotoDeviceViewModel>> _obvotoDeviceObservations = new();
    /// <summary>
    /// Effect contexts are keyed by ConfigId alone, not by device. If two devices expose an effect
    /// with the same ConfigId, only the first one observed gets a context.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<AudioEffectViewModel>> _obvotoEffectObservations = new();
    /// <summary>
    /// Generic input devices are keyed by DeviceId. Only devices that pass IsRelevantGenericDevice
    /// are ever added here.
    /// </summary>
    private readonly ConcurrentDictionary<string, ObservationContext<GenericInputDeviceViewModel>> _genericInputDeviceObservations = new();

    private readonly IDeviceListViewModel _deviceList;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ITaskWrapper _task;
    private readonly WebSocketDtoBuilder _dtoBuilder;
    private readonly WebSocketInputDeviceResolver _inputDeviceResolver;

    public InputDeviceRequestHandler(
        IDeviceListViewModel deviceList,
        IDispatcherQueueWrapper dispatcher,
        ITaskWrapper task,
        WebSocketDtoBuilder dtoBuilder,
        WebSocketDeviceIdentityStore inputDeviceIdentityStore)
    {
        _deviceList = deviceList;
        _dispatcher = dispatcher;
        _task = task;
        _dtoBuilder = dtoBuilder;
        // The resolver is created here from the identity store and the device list rather than
        // injected. SetInputDeviceHandlerAsync uses it to map a request's input id to a generic
        // device.
        _inputDeviceResolver = new WebSocketInputDeviceResolver(inputDeviceIdentityStore, deviceList);
    }

    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler("getInputDevices", GetInputDevicesHandlerAsync);
        server.AddRequestHandler<SetInputDeviceRequest>("setInputDevice", SetInputDeviceHandlerAsync);
    }

    /// <summary>
    /// Stays null until SetNotificationCallback is called. Until then, SendNotification silently
    /// drops every notification.
    /// </summary>
    private Action<string, object?>? _sendNotification;
    public void SetNotificationCallback(Action<string, object?> sendNotification)
    {
        _sendNotification = sendNotification;
    }

    /// <summary>
    /// Runs on the dispatcher so that the collections are read on the same queue their changes are
    /// raised on. The collection handlers are attached first, then every device already present is
    /// observed.
    /// </summary>
    public async Task StartAsync()
    {
        await _dispatcher.EnqueueAsync(() =>
        {
            _deviceList.PresentObvotoDevices.CollectionChanged += OnObvotoDevicesCollectionChanged;
            _deviceList.PresentHardwareInputDevices.CollectionChanged += OnGenericInputDevicesCollectionChanged;

            foreach (var obvotoDevice in _deviceList.PresentObvotoDevices)
            {
                ObserveObvotoDevice(obvotoDevice, observe: true);
            }
            // The same relevance filter is applied here and in the collection-change handler, so
            // AppStatic devices are never observed.
            foreach (var genericDevice in _deviceList.PresentHardwareInputDevices.Where(IsRelevantGenericDevice))
            {
                ObserveGenericInputDevice(genericDevice, observe: true);
            }
        });
    }

    /// <summary>
    /// Detaches the collection handlers before unobserving, so no new contexts are created during
    /// shutdown. ConcurrentDictionary enumeration tolerates the removals that ObserveObvotoDevice
    /// and ObserveGenericInputDevice make inside these loops.
    /// </summary>
    public async Task StopAsync()
    {
        await _dispatcher.EnqueueAsync(() =>
        {
            _deviceList.PresentObvotoDevices.CollectionChanged -= OnObvotoDevicesCollectionChanged;
            _deviceList.PresentHardwareInputDevices.CollectionChanged -= OnGenericInputDevicesCollectionChanged;

            // Effect contexts are not walked directly. ObserveObvotoDevice with observe false
            // removes the effects of each device that has an effect list.
            foreach (var observation in _obvotoDeviceObservations.Values)
            {
                ObserveObvotoDevice(observation.Target, observe: false);
            }
            foreach (var observation in _genericInputDeviceObservations.Values)
            {
                ObserveGenericInputDevice(observation.Target, observe: false);
            }
        });
    }

    /// <summary>
    /// Old items are unobserved before new ones are observed. A replace event that carries the same
    /// view model therefore ends with a fresh subscription.
    /// </summary>
    private void OnObvotoDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (var vm in e.OldItems.OfType<ObvotoDeviceViewModel>())
            {
                ObserveObvotoDevice(vm, observe: false);
            }
        }
        if (e.NewItems is not null)
        {
            foreach (var vm in e.NewItems.OfType<ObvotoDeviceViewModel>())
            {
                ObserveObvotoDevice(vm, observe: true);
            }
        }

        // Every add or remove is followed by a fire-and-forget inputDevicesChanged notification
        // carrying the full rebuilt list.
        _ = SendAllInputDevicesChangedAsync();
    }

    private void OnGenericInputDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (var vm in e.OldItems.OfType<GenericInputDeviceViewModel>())
            {
                ObserveGenericInputDevice(vm, observe: false);
            }
        }
        if (e.NewItems is not null)
        {
            // Unlike the removal path, added devices are filtered by relevance, so AppStatic
            // devices never get a context.
            foreach (var vm in e.NewItems.OfType<GenericInputDeviceViewModel>().Where(IsRelevantGenericDevice))
            {
                ObserveGenericInputDevice(vm, observe: true);
            }
        }

        _ = SendAllInputDevicesChangedAsync();
    }

    /// <summary>
    /// Bundles up to three subscriptions into one context: Name changes on the device, changes on
    /// its properties view model, and changes to its effect list. observe false tears down the
    /// context and the effect contexts beneath it.
    /// </summary>
    private void ObserveObvotoDevice(ObvotoDeviceViewModel vm, bool observe)
    {
        if (observe)
        {
            if (_obvotoDeviceObservations.ContainsKey(vm.ID))
            {
                return;
            }
            var observation = new ObservationContext<ObvotoDeviceViewModel>(vm)
                .Add(
                    (_, e) =>
                    {
                        // A name change resends the complete config rather than a partial one.
                        if (e.PropertyName == nameof(ObvotoDeviceViewModel.Name))
                        {
                            _ = SendObvotoDeviceChangedAsync(vm);
                        }
                    },
                    h => vm.PropertyChanged += h,
                    h => vm.PropertyChanged -= h)
                .Add(
                    async (_, e) =>
                    {
                        // Each watched property maps to one include flag, so the DTO carries only
                        // the changed section. For example, a Gain change builds a config with
                        // only includeGain set. Any unlisted property yields null, and nothing is
                        // sent.
                        InputDeviceConfig? inputDevice = e.PropertyName switch
                        {
                            nameof(ObvotoDevicePropertiesViewModel.IsInputMuted)
                                => await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(vm, includeMute: true),
                            nameof(ObvotoDevicePropertiesViewModel.Gain)
                                => await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(vm, includeGain: true),
                            nameof(ObvotoDevicePropertiesViewModel.IsGainLockOn)
                                => await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(vm, includeGainLock: true),
                            nameof(ObvotoDevicePropertiesViewModel.DirectMonitorVolume)
                                => await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(vm, includeMicPcMix: true),
                            nameof(ObvotoDevicePropertiesViewModel.IsVoiceFocusOn)
                                => await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(vm, includeEffects: true),
                            nameof(ObvotoDevicePropertiesViewModel.IsExpanderOn)
                            or nameof(ObvotoDevicePropertiesViewModel.IsCompressorOn)
                            or nameof(ObvotoDevicePropertiesViewModel.IsClipguardOn)
                            or nameof(ObvotoDevicePropertiesViewModel.IsLowcutXlrOn)
                            or nameof(ObvotoDevicePropertiesViewModel.IsLowcutOn)
                            or nameof(ObvotoDevicePropertiesViewModel.IsFourBandEqualizerOn)
                            or nameof(ObvotoDevicePropertiesViewModel.IsBetterMakerOn)
                                => await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(vm, includeDspEffects: true),
                            _ => null,
                        };
                        if (inputDevice is not null)
                        {
                            SendNotification("inputDeviceChanged", inputDevice);
                        }
                    },
                    h => vm.ObvotoDevicePropertiesViewModel.PropertyChanged += h,
                    h => vm.ObvotoDevicePropertiesViewModel.PropertyChanged -= h);

            // Devices without an effect list get only the first two subscriptions, so effect-list
            // changes are never reported for them.
            if (vm.AudioEffectListViewModel is not null)
            {
                observation.Add(
                    (_, e) =>
                    {
                        if (e.OldItems is not null)
                        {
                            // Cast throws if the collection holds anything other than
                            // AudioEffectViewModel, unlike the OfType filtering used for device
                            // collections.
                            foreach (var effect in e.OldItems.Cast<AudioEffectViewModel>())
                            {
                                ObserveObvotoDeviceEffect(vm, effect, observe: false);
                            }
                        }
                        if (e.NewItems is not null)
                        {
                            foreach (var effect in e.NewItems.Cast<AudioEffectViewModel>())
                            {
                                ObserveObvotoDeviceEffect(vm, effect, observe: true);
                            }
                        }
                        _ = SendObvotoDeviceChangedAsync(vm);
                    },
                    h => vm.AudioEffectListViewModel.AudioEffectsList.CollectionChanged += h,
                    h => vm.AudioEffectListViewModel.AudioEffectsList.CollectionChanged -= h);

                // Effects already in the list are observed right away, before the device context
                // is stored and subscribed.
                foreach (var effect in vm.AudioEffectListViewModel.AudioEffectsList)
                {
                    ObserveObvotoDeviceEffect(vm, effect, observe: true);
                }
            }

            // TryAdd guards against a concurrent observe of the same ID. The context that loses
            // the race is dropped without SubscribeAll being called.
            if (!_obvotoDeviceObservations.TryAdd(vm.ID, observation))
            {
                return;
            }

            observation.SubscribeAll();
        }
        else
        {
            // Unobserving an ID with no stored context is a no-op.
            if (!_obvotoDeviceObservations.TryRemove(vm.ID, out var observation))
            {
                return;
            }

            observation.UnsubscribeAll();

            // Effect contexts are removed after the device's own handlers are detached, so the
            // effect-list handler cannot re-add them in between.
            if (vm.AudioEffectListViewModel is not null)
            {
                foreach (var effect in vm.AudioEffectListViewModel.AudioEffectsList)
                {
                    ObserveObvotoDeviceEffect(vm, effect, observe: false);
                }
            }
        }
    }

    /// <summary>
    /// The device parameter is captured by the handler, so an effect change rebuilds the owning
    /// device's config. On the XLR Pro path that config is aggregated across its siblings.
    /// </summary>
    private void ObserveObvotoDeviceEffect(ObvotoDeviceViewModel obvotoDevice, AudioEffectViewModel effect, bool observe)
    {
        if (observe)
        {
            if (_obvotoEffectObservations.ContainsKey(effect.ConfigId))
            {
                return;
            }
            var observation = new ObservationContext<AudioEffectViewModel>(effect)
                .Add(
                    async (_, e) =>
                    {
                        // Only IsEnabled and DisplayName trigger a notification, and it carries
                        // just the effects section.
                        if (e.PropertyName is nameof(AudioEffectViewModel.IsEnabled) or nameof(AudioEffectViewModel.DisplayName))
                        {
                            var inputDevice = await BuildObvotoInputDeviceConfigWithPartialAggregationAsync(obvotoDevice, includeEffects: true);
                            SendNotification("inputDeviceChanged", inputDevice);
                        }
                    },
                    h => effect.PropertyChanged += h,
                    h => effect.PropertyChanged -= h);

            if (!_obvotoEffectObservations.TryAdd(effect.ConfigId, observation))
            {
                return;
            }

            observation.SubscribeAll();
        }
        else
        {
            if (!_obvotoEffectObservations.TryRemove(effect.ConfigId, out var observation))
            {
                return;
            }

            observation.UnsubscribeAll();
        }
    }

    private void ObserveGenericInputDevice(GenericInputDeviceViewModel vm, bool observe)
    {
        if (observe)
        {
            if (_genericInputDeviceObservations.ContainsKey(vm.DeviceId))
            {
                return;
            }
            var observation = new ObservationContext<GenericInputDeviceViewModel>(vm)
                .Add(
                    (_, e) =>
                    {
                        // Generic configs are built synchronously on whichever thread raises
                        // PropertyChanged. A FriendlyName change sends the complete config, while
                        // mute and volume changes send partial ones.
                        InputDeviceConfig? inputDevice = e.PropertyName switch
                        {
                            nameof(GenericInputDeviceViewModel.IsMuted) => _dtoBuilder.BuildGenericInputDeviceConfig(vm, includeMute: true),
                            nameof(GenericInputDeviceViewModel.Volume) => _dtoBuilder.BuildGenericInputDeviceConfig(vm, includeGain: true),
                            nameof(GenericInputDeviceViewModel.FriendlyName) => _dtoBuilder.BuildCompleteGenericInputDeviceConfig(vm),
                            _ => null,
                        };
                        if (inputDevice is not null)
                        {
                            SendNotification("inputDeviceChanged", inputDevice);
                        }
                    },
                    h => vm.PropertyChanged += h,
                    h => vm.PropertyChanged -= h);

            if (!_genericInputDeviceObservations.TryAdd(vm.DeviceId, observation))
            {
                return;
            }

            observation.SubscribeAll();
        }
        else
        {
            if (!_genericInputDeviceObservations.TryRemove(vm.DeviceId, out var observation))
            {
                return;
            }

            observation.UnsubscribeAll();
        }
    }

    /// <summary>
    /// Sends the same payload shape that getInputDevices returns, but under the plural notification
    /// name.
    /// </summary>
    private async Task SendAllInputDevicesChangedAsync()
    {
        var inputDevices = await BuildAllInputDeviceConfigsAsync();
        SendNotification("inputDevicesChanged", new GetInputDevicesResponse { InputDevices = inputDevices.ToArray() });
    }

    /// <summary>
    /// Used for name and effect-list changes, which always resend the complete config, aggregated
    /// for XLR Pro devices.
    /// </summary>
    private async Task SendObvotoDeviceChangedAsync(ObvotoDeviceViewModel vm)
    {
        var inputDevice = await BuildObvotoInputDeviceConfigWithAggregationAsync(vm);
        SendNotification("inputDeviceChanged", inputDevice);
    }

    private async Task<List<InputDeviceConfig>> BuildAllInputDeviceConfigsAsync()
    {
        var inputDevices = new List<InputDeviceConfig>();

        // Both collections are snapshotted in one dispatcher hop. The builders below then work on
        // these lists, so later collection changes do not affect this result.
        var (obvotoDevices, genericInputDevices) = await _dispatcher.EnqueueAsync(() =>
        {
            var obvotoDevices = _deviceList.PresentObvotoDevices.ToList();
            var genericInputDevices = _deviceList.PresentHardwareInputDevices.Where(IsRelevantGenericDevice).ToList();
            return (obvotoDevices, genericInputDevices);
        });

        // XLR Pro view models that share a WebSocketDeviceId are reported to clients as one
        // aggregated input device. Every other Obvoto device gets its own entry.
        var xlrProDevices = obvotoDevices.Where(d => d.IsXLRPro).GroupBy(d => d.WebSocketDeviceId);
        var nonXlrProDevices = obvotoDevices.Where(d => !d.IsXLRPro);

        // The output order is fixed: aggregated XLR Pro groups first, then other Obvoto devices,
        // then generic devices. For example, two XLR Pro models with WebSocketDeviceId "A", one
        // other Obvoto device and one generic device give three entries.
        foreach (var xlrProGroup in xlrProDevices)
        {
            inputDevices.Add(await _dtoBuilder.BuildCompleteAggregatedXlrProInputDeviceConfigAsync(xlrProGroup));
        }
        foreach (var device in nonXlrProDevices)
        {
            inputDevices.Add(await _dtoBuilder.BuildCompleteObvotoInputDeviceConfigAsync(device));
        }
        foreach (var device in genericInputDevices)
        {
            // Generic device configs are built on the dispatcher, while the Obvoto builders above
            // are awaited off it.
            inputDevices.Add(await _dispatcher.EnqueueAsync(() => _dtoBuilder.BuildCompleteGenericInputDeviceConfig(device)));
        }

        return inputDevices;
    }

    /// <summary>
    /// Builds a config containing only the flagged sections. For an XLR Pro device it first
    /// collects, on the dispatcher, every present XLR Pro view model sharing the device's
    /// WebSocketDeviceId, then builds one aggregated config from them.
    /// </summary>
    private async Task<InputDeviceConfig> BuildObvotoInputDeviceConfigWithPartialAggregationAsync(
        ObvotoDeviceViewModel vm,
        bool includeMute = false,
        bool includeGain = false,
        bool includeGainLock = false,
        bool includeMicPcMix = false,
        bool includeEffects = false,
        bool includeDspEffects = false)
    {
        if (vm.IsXLRPro)
        {
            var xlrProDevices = await _dispatcher.EnqueueAsync(() =>
                _deviceList.PresentObvotoDevices
                    .Where(d => d.IsXLRPro && d.WebSocketDeviceId == vm.WebSocketDeviceId)
                    .ToList());
            // includeMicPcMix is not forwarded on the XLR Pro path, so a DirectMonitorVolume
            // change on such a device produces a config without that section.
            return await _dtoBuilder.BuildAggregatedXlrProInputDeviceConfigAsync(
                xlrProDevices,
                includeMute,
                includeGain,
                includeGainLock,
                includeEffects,
                includeDspEffects);
        }
        return await _dtoBuilder.BuildObvotoInputDeviceConfigAsync(vm, includeMute, includeGain, includeGainLock, includeMicPcMix, includeEffects, includeDspEffects);
    }

    /// <summary>
    /// The complete counterpart of the partial builder, using the same sibling lookup for XLR Pro
    /// devices.
    /// </summary>
    private async Task<InputDeviceConfig> BuildObvotoInputDeviceConfigWithAggregationAsync(ObvotoDeviceViewModel vm)
    {
        if (vm.IsXLRPro)
        {
            var xlrProDevices = await _dispatcher.EnqueueAsync(() =>
                _deviceList.PresentObvotoDevices
                    .Where(d => d.IsXLRPro && d.WebSocketDeviceId == vm.WebSocketDeviceId)
                    .ToList());
            return await _dtoBuilder.BuildCompleteAggregatedXlrProInputDeviceConfigAsync(xlrProDevices);
        }
        return await _dtoBuilder.BuildCompleteObvotoInputDeviceConfigAsync(vm);
    }

    private void SendNotification(string method, object? notificationParams)
    {
        _sendNotification?.Invoke(method, notificationParams);
    }

    /// <summary>
    /// The reply is built by the same routine that feeds inputDevicesChanged, so the two payloads
    /// match for the same device state.
    /// </summary>
    private async Task<JsonRpcResponseDto> GetInputDevicesHandlerAsync(JsonRpcRequest request)
    {
        var inputDevices = await BuildAllInputDeviceConfigsAsync();
        var response = new GetInputDevicesResponse { InputDevices = inputDevices.ToArray() };
        return request.CreateReply(response);
    }

    internal async Task<JsonRpcResponseDto> SetInputDeviceHandlerAsync(JsonRpcRequest<SetInputDeviceRequest> request)
    {
        // The analytics event is sent once per request, before any parameter is checked, so it
        // counts failed requests too.
        WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.StreamDeckMethodSetInputDevice, 1));

        var prm = request.RequestParams;

        // Inputs are applied one by one. When one fails, the error reply is returned at once,
        // remaining inputs are skipped, and updates already applied stay in place.
        foreach (var inputUpdate in prm.Inputs)
        {
            var (obvotoDeviceVm, genericInputVm) = await _dispatcher.EnqueueAsync(() =>
            {
                // An Obvoto input matches on both the request's device id and the input id. An
                // input with no WebSocketInputSubId is addressed by its device id, so for a
                // single-input device both ids are the same value.
                var obvotoVm = _deviceList.PresentObvotoDevices.FirstOrDefault(d =>
                    d.WebSocketDeviceId == prm.Id && (d.WebSocketInputSubId ?? d.WebSocketDeviceId) == inputUpdate.Id);
                // Both lookups run on every input, even when the Obvoto lookup already matched.
                var genericVm = _inputDeviceResolver.Resolve(inputUpdate.Id);
                return (obvotoVm, genericVm);
            });

            // An Obvoto match takes precedence. The generic resolver result is used only when no
            // Obvoto input matched.
            if (obvotoDeviceVm is not null)
            {
                var result = await ApplyObvotoInputUpdateAsync(obvotoDeviceVm, inputUpdate, request);
                if (result is not null)
                {
                    return result;
                }
            }
            else if (genericInputVm is not null)
            {
                if (inputUpdate.IsMuted is not null)
                {
                    await _dispatcher.EnqueueAsync(() => genericInputVm.IsMuted = inputUpdate.IsMuted.Value);
                }
                if (inputUpdate.Gain is not null)
                {
                    // The request's Gain maps to the generic device's Volume after
                    // ClampPercentage.
                    await _dispatcher.EnqueueAsync(() => genericInputVm.Volume = inputUpdate.Gain.Value.ClampPercentage());
                }
            }
            else
            {
                // An input matching neither an Obvoto nor a generic device rejects the whole
                // request with InvalidParams.
                return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
            }
        }

        // On success the reply echoes the request parameters rather than the resulting device
        // state.
        return request.CreateReply(prm);
    }

    /// <summary>
    /// Returns null when every field was applied, or an error reply that the caller returns as is.
    /// Scalar fields go in one dispatcher hop before effects, so a later effect error does not undo
    /// them.
    /// </summary>
    private async Task<JsonRpcResponseDto?> ApplyObvotoInputUpdateAsync(
        ObvotoDeviceViewModel obvotoVm,
        InputConfigUpdate inputUpdate,
        JsonRpcRequest<SetInputDeviceRequest> request)
    {
        var props = obvotoVm.ObvotoDevicePropertiesViewModel;
        var vis = obvotoVm.ObvotoDevicePropertiesVisibilityViewModel;

        await _dispatcher.EnqueueAsync(() =>
        {
            if (inputUpdate.IsMuted is not null)
            {
                props.IsInputMuted = inputUpdate.IsMuted.Value;
            }
            if (inputUpdate.Gain is not null)
            {
                props.Gain = inputUpdate.Gain.Value.ClampPercentage();
            }
            if (inputUpdate.IsGainLockOn is not null)
            {
                props.IsGainLockOn = inputUpdate.IsGainLockOn.Value;
            }
            if (inputUpdate.MicPcMix is not null)
            {
                props.DirectMonitorVolume = RoundToMicPcMixStep(obvotoVm, inputUpdate.MicPcMix.Value.ClampPercentage());
            }
        });

        // When the device has no effect list, the whole effects array is ignored, including the
        // voice focus entry.
        if (inputUpdate.Effects is not null && obvotoVm.AudioEffectListViewModel is not null)
        {
            foreach (var effectUpdate in inputUpdate.Effects)
            {
                // Guid.ToString gives the lowercase hyphenated form, and string equality is
                // case-sensitive. The id therefore has to match that exact text.
                if (effectUpdate.Id == WebSocketDtoBuilder._voiceFocusGuid.ToString())
                {
                    await _dispatcher.EnqueueAsync(() => props.IsVoiceFocusOn = effectUpdate.IsEnabled);
                }
                else
                {
                    var effectVm = await _dispatcher.EnqueueAsync(() =>
                        obvotoVm.AudioEffectListViewModel.AudioEffectsList.FirstOrDefault(e => e.ConfigId == effectUpdate.Id));
                    // An unknown effect id fails the request, but effects earlier in the array
                    // stay changed.
                    if (effectVm is null)
                    {
                        return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
                    }
                    await _dispatcher.EnqueueAsync(() => effectVm.IsEnabled = effectUpdate.IsEnabled);
                }
            }
        }

        if (inputUpdate.DspEffects is not null)
        {
            foreach (var dspEffect in inputUpdate.DspEffects)
            {
                var desired = dspEffect.IsEnabled;
                // Cases are tested in order with their visibility guards. "lowcut" sets the on/off
                // switch when ShowLowcutOnOff is true, otherwise the XLR low cut when
                // ShowLowcutXLR is true. A hidden or unknown id falls to the error default.
                switch (dspEffect.Id)
                {
                    case "clipguard" when vis.ShowClipguard:
                        await _dispatcher.EnqueueAsync(() => props.IsClipguardOn = desired);
                        break;
                    case "lowcut" when vis.ShowLowcutOnOff:
                        await _dispatcher.EnqueueAsync(() => props.IsLowcutOn = desired);
                        break;
                    case "lowcut" when vis.ShowLowcutXLR:
                        await _dispatcher.EnqueueAsync(() => props.IsLowcutXlrOn = desired);
                        break;
                    case "expander" when vis.ShowExpander:
                        await _dispatcher.EnqueueAsync(() => props.IsExpanderOn = desired);
                        break;
                    case "compressor" when vis.ShowCompressor:
                        await _dispatcher.EnqueueAsync(() => props.IsCompressorOn = desired);
                        break;
                    case "fourBandEqualizer" when vis.ShowFourBandEqualizer:
                        await _dispatcher.EnqueueAsync(() => props.IsFourBandEqualizerOn = desired);
                        break;
                    case "bettermaker" when vis.ShowBetterMaker:
                        await _dispatcher.EnqueueAsync(() => props.IsBetterMakerOn = desired);
                        break;
                    default:
                        return request.CreateErrorReply(JsonRpcErrorCodeDto.InvalidParams);
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Wave3 values are snapped to multiples of 0.1. For example, 0.37 becomes 0.37 / 0.1 = 3.7,
    /// which rounds to 4 and gives 0.4. Every other device type keeps the clamped value unchanged.
    /// </summary>
    private static float RoundToMicPcMixStep(ObvotoDeviceViewModel deviceVm, float value)
    {
        if (deviceVm.WaveDeviceType == WaveDeviceType.Wave3)
        {
            return MathF.Round(value / 0.1f) * 0.1f;
        }
        return value;
    }

    /// <summary>
    /// Only the AppStatic device type is excluded. Every other generic device is listed and
    /// observed.
    /// </summary>
    private static bool IsRelevantGenericDevice(GenericInputDeviceViewModel vm) => vm.DeviceType != AudioDeviceType.AppStatic;
}
