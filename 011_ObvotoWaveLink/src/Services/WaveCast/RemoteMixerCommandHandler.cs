/*
 * Receives remote mixer commands from a sync service event and queues each one onto the
 * dispatcher. It then applies the command to the mixing table view model by looking up a handler
 * for the command type. Build must run first: it fills the lookup and subscribes to the event, and
 * Dispose unsubscribes. Each non-routing command runs between a config-push suppression and its
 * resumption, and is followed by a forced config publish. Handlers find mixes, channels, devices
 * and input descriptions by id in the view model's collections, and log or drop commands whose
 * target or payload is missing. Exceptions are caught and logged, so one failing command does not
 * stop later ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.Services.WaveCast;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.MixingTable;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// Executes incoming remote mixer commands on the UI thread against the MixingTable view model.
/// </summary>
public class RemoteMixerCommandHandler : IRemoteMixerCommandHandler, IDisposable
{
    /// <summary>
    /// Raises the command event and also gates the outgoing config push; ExecuteCommand calls its
    /// suppress, resume and force methods around every handled command.
    /// </summary>
    private readonly IRemoteMixerSyncService _syncService;
    /// <summary>
    /// The single model every handler reads and mutates; handlers reach it only through
    /// ExecuteCommand, which runs from the dispatcher queue.
    /// </summary>
    private readonly MixingTableViewModel _mixingTableVm;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IChannelBoostService _channelBoostService;
    private readonly ILogger<RemoteMixerCommandHandler> _logger;

    /// <summary>
    /// Null until Build runs. While it is null, CoveredCommandTypes yields only the routing set,
    /// and ExecuteCommand logs every non-routing type as unknown.
    /// </summary>
    private Dictionary<RemoteMixerCommandType, Action<RemoteMixerCommandDto>>? _dispatch;

    // Routing commands are reconciled by Core, absent from _dispatch so they count as covered but do nothing.
    private static readonly HashSet<RemoteMixerCommandType> _handledByRoutingReconciler =
    [
        RemoteMixerCommandType.AttachViewerToSource,
        RemoteMixerCommandType.DetachViewerFromSource,
        RemoteMixerCommandType.RemoveViewer,
        RemoteMixerCommandType.WaveCastRoutingOffer,
        RemoteMixerCommandType.WaveCastRoutingResolve,
        RemoteMixerCommandType.WaveCastRoutingSession,
    ];

    /// <summary>
    /// Concatenates the handler keys with the routing set without removing duplicates; the two
    /// lists shown here share no type. Before Build it yields only the six routing types.
    /// </summary>
    internal IEnumerable<RemoteMixerCommandType> CoveredCommandTypes =>
        (_dispatch?.Keys ?? Enumerable.Empty<RemoteMixerCommandType>())
        .Concat(_handledByRoutingReconciler);

    /// <summary>
    /// Only stores dependencies; nothing is subscribed, so the instance ignores all commands until
    /// Build is called.
    /// </summary>
    public RemoteMixerCommandHandler(
        IRemoteMixerSyncService syncService,
        MixingTableViewModel mixingTableVm,
        IDispatcherQueueWrapper dispatcher,
        IDeviceSupportService deviceSupportService,
        IAudioPluginHostService audioPluginHostService,
        IChannelBoostService channelBoostService,
        ILogger<RemoteMixerCommandHandler> logger)
    {
        _syncService = syncService;
        _mixingTableVm = mixingTableVm;
        _dispatcher = dispatcher;
        _deviceSupportService = deviceSupportService;
        _audioPluginHostService = audioPluginHostService;
        _channelBoostService = channelBoostService;
        _logger = logger;
    }

    /// <summary>
    /// Call once per instance: each call adds another event subscription, so a second call would
    /// make every command run twice.
    /// </summary>
    public void Build()
    {
        // Each lambda passes on only the DTO fields its handler uses and ignores the rest. Missing
        // fields arrive as null and make the handler return early.
        _dispatch = new Dictionary<RemoteMixerCommandType, Action<RemoteMixerCommandDto>>
        {
            [RemoteMixerCommandType.AddMix] = _ => HandleAddMix(),
            [RemoteMixerCommandType.RemoveMix] = c => HandleRemoveMix(c.TargetId),
            [RemoteMixerCommandType.RenameMix] = c => HandleRenameMix(c.TargetId, c.Name),
            [RemoteMixerCommandType.ChangeMixIcon] = c => HandleChangeMixIcon(c.TargetId, c.IconId),
            [RemoteMixerCommandType.AddAppChannel] = c => HandleAddAppChannel(c.ProcessId),
            [RemoteMixerCommandType.AddEmptyChannel] = c => HandleAddEmptyChannel(c.IconId),
            [RemoteMixerCommandType.AddInputToChannel] = c => HandleAddInputToChannel(c.DeviceId),
            [RemoteMixerCommandType.RemoveChannel] = c => HandleRemoveChannel(c.TargetId),
            [RemoteMixerCommandType.RenameChannel] = c => HandleRenameChannel(c.TargetId, c.Name),
            [RemoteMixerCommandType.ChangeChannelIcon] = c => HandleChangeChannelIcon(c.TargetId, c.IconId),
            [RemoteMixerCommandType.ChangeMonitoringDevice] = c => HandleChangeMonitoringDevice(c.DeviceId),
            [RemoteMixerCommandType.SetMonitoringVolume] = c => HandleSetMonitoringVolume(c.Volume),
            [RemoteMixerCommandType.SetMonitoringMute] = c => HandleSetMonitoringMute(c.IsMuted),
            [RemoteMixerCommandType.AssignOutputDeviceToMix] = c => HandleAssignOutputDeviceToMix(c.TargetId, c.DeviceId),
            [RemoteMixerCommandType.RemoveOutputDeviceFromMix] = c => HandleRemoveOutputDeviceFromMix(c.TargetId, c.DeviceId),
            [RemoteMixerCommandType.RemoveProcessFromChannel] = c => HandleRemoveProcessFromChannel(c.TargetId, c.ProcessId),
            [RemoteMixerCommandType.AddProcessToChannel] = c => HandleAddProcessToChannel(c.TargetId, c.ProcessId),
            [RemoteMixerCommandType.SetMixVolume] = c => HandleSetMixVolume(c.TargetId, c.Volume),
            [RemoteMixerCommandType.SetMixMute] = c => HandleSetMixMute(c.TargetId, c.IsMuted),
            [RemoteMixerCommandType.SetOutputDeviceVolume] = c => HandleSetOutputDeviceVolume(c.TargetId, c.DeviceId, c.Volume),
            [RemoteMixerCommandType.SetOutputDeviceMute] = c => HandleSetOutputDeviceMute(c.TargetId, c.DeviceId, c.IsMuted),
            [RemoteMixerCommandType.ReorderMix] = c => HandleReorderMix(c.TargetId, c.Index),
            [RemoteMixerCommandType.ReorderChannel] = c => HandleReorderChannel(c.TargetId, c.Index),
            [RemoteMixerCommandType.SetWaveCastOutput] = c => HandleSetWaveCastOutput(c.TargetId, c.Enabled, c.DestinationComputerName, c.DestinationChannelId),
            [RemoteMixerCommandType.AddWaveCastChannel] = c => HandleAddWaveCastChannel(c.SourceComputerName, c.SourceMixId),
            [RemoteMixerCommandType.AddWaveCastToChannel] = c => HandleAddWaveCastToChannel(c.TargetId, c.SourceComputerName, c.SourceMixId),
            [RemoteMixerCommandType.SetChannelEffectParameter] = c => HandleSetChannelEffectParameter(c.TargetId, c.ParameterKey, c.ParameterValue),
        };

        // Subscribing after the table is filled means the first event to arrive already finds its
        // handler.
        _syncService.RemoteMixerCommandReceived += OnRemoteMixerCommandReceived;
    }

    /// <summary>
    /// Only removes the subscription; the handler table stays, and commands already queued on the
    /// dispatcher still run.
    /// </summary>
    public void Dispose()
    {
        _syncService.RemoteMixerCommandReceived -= OnRemoteMixerCommandReceived;
    }

    private void OnRemoteMixerCommandReceived(object? sender, RemoteMixerCommandDto command)
    {
        // The event handler does no work itself: the command is deferred to the dispatcher queue
        // instead of running inside the sync service's callback.
        _dispatcher.TryEnqueue(() => ExecuteCommand(command));
    }

    private void ExecuteCommand(RemoteMixerCommandDto command)
    {
        // Routing commands return before the suppress/resume/force sequence, so they trigger no
        // config publish from this handler.
        if (_handledByRoutingReconciler.Contains(command.CommandType)) return;

        // Suppress the outgoing config push during command execution to prevent feedback loops
        // (e.g., renaming a mix on the houston side would trigger an onConfigChanged that pushes back to verto).
        _syncService.SuppressConfigPush();
        try
        {
            // A missing table (Build not called) is treated like an unknown type. Because the
            // return sits inside try, the finally block still resumes the push and forces a config
            // publish.
            if (_dispatch is null || !_dispatch.TryGetValue(command.CommandType, out var handler))
            {
                _logger.LogWarning("Unknown remote mixer command type: {CommandType}", command.CommandType);
                return;
            }
            // Any exception thrown by the handler goes to the catch below; changes the handler
            // made before failing are not undone.
            handler(command);
        }
        catch (Exception ex)
        {
            // The exception is swallowed after logging, so the next queued command still runs.
            _logger.LogError(ex, "Failed to execute remote mixer command {CommandType}", command.CommandType);
        }
        finally
        {
            // Placed in finally so the suppression is lifted after a normal run, an early return
            // or an exception alike.
            _syncService.ResumeConfigPush();
            // Force a config sync after command execution: mutations via setter methods
            // fire their own OnChanged, but direct property sets (e.g., SelectedIcon)
            // do not. ForceConfigDirty publishes even when the data version hasn't
            // incremented, which is needed for icon changes and other direct-setter paths.
            _syncService.ForceConfigDirty();
        }
    }

    /// <summary>
    /// A null or empty id returns null without logging; an id with no match logs a warning.
    /// CallerMemberName fills in the calling handler, e.g. "HandleRemoveMix: mix m7 not found". If
    /// ids repeat, the first match in list order wins.
    /// </summary>
    private MixingTableOutputMixViewModel? FindMix(string? id, [System.Runtime.CompilerServices.CallerMemberName] string caller = "")
    {
        if (string.IsNullOrEmpty(id)) return null;
        var mix = _mixingTableVm.OutputMixList.FirstOrDefault(m => m.Id == id);
        if (mix is null) _logger.LogWarning("{Caller}: mix {MixId} not found", caller, id);
        return mix;
    }

    /// <summary>
    /// Same lookup rules as FindMix, applied to the input channel list: silent on empty id, warning
    /// naming the caller on no match, first match wins.
    /// </summary>
    private MixingTableInputChannelViewModel? FindChannel(string? id, [System.Runtime.CompilerServices.CallerMemberName] string caller = "")
    {
        if (string.IsNullOrEmpty(id)) return null;
        var channel = _mixingTableVm.InputChannelList.FirstOrDefault(c => c.Id == id);
        if (channel is null) _logger.LogWarning("{Caller}: channel {ChannelId} not found", caller, id);
        return channel;
    }

    // --- Mix handlers ---

    private void HandleAddMix()
    {
        // Takes no payload. When CanExecute is false nothing is added and a warning is logged.
        if (_mixingTableVm.TryAddOutputMixCommand.CanExecute(null))
            _mixingTableVm.TryAddOutputMixCommand.Execute(null);
        else
            _logger.LogWarning("Cannot add mix: max output mixes reached");
    }

    private void HandleRemoveMix(string? targetId)
    {
        var mix = FindMix(targetId);
        if (mix is null) return;
        // Unlike HandleAddMix, a false CanExecute here drops the command without any log.
        if (_mixingTableVm.DeleteOutputMixCommand.CanExecute(mix))
            _mixingTableVm.DeleteOutputMixCommand.Execute(mix);
    }

    private void HandleRenameMix(string? targetId, string? name)
    {
        // Only null is rejected; an empty string is assigned as the new name.
        if (name is null) return;
        var mix = FindMix(targetId);
        if (mix is not null) mix.Name = name;
    }

    private void HandleChangeMixIcon(string? targetId, Guid? iconId)
    {
        // A null icon drops the command. The icon is assigned as a property directly rather than
        // through a view-model command.
        if (iconId is null) return;
        var mix = FindMix(targetId);
        if (mix is not null) mix.SelectedIcon = iconId.Value;
    }

    // --- Channel handlers ---

    private void HandleAddAppChannel(string? processId)
    {
        // Requires a non-empty id, because it is compared against the value
        // WaveCastSessionId.ForSession produces, not a raw process number.
        if (string.IsNullOrEmpty(processId)) return;

        // InputSessionId is synthetic for sessions: the session AudioApp's ProcessId, PID-stamped.
        // Matching on it lets the handler find the session-level description to add.
        var inputDesc = _mixingTableVm.Inputs.Concat(_mixingTableVm.RoutedInputs)
            .OfType<IAppInputDescription>()
            .FirstOrDefault(d => WaveCastSessionId.ForSession(d.AudioApp) == processId);

        if (inputDesc is null)
        {
            _logger.LogWarning("AddAppChannel: process {ProcessId} not in MixingTable inputs", processId);
            return;
        }
        var args = new AddInputArguments(inputDesc);
        // A false CanExecute drops the request silently; only a missing description is logged.
        if (_mixingTableVm.TryAddInputChannelCommand.CanExecute(args))
            _mixingTableVm.TryAddInputChannelCommand.Execute(args);
    }

    private void HandleAddEmptyChannel(Guid? iconId)
    {
        // Materialized once because it is searched twice below.
        var emptyInputs = _mixingTableVm.EmptyInputs.OfType<IEmptyInputDescription>().ToList();
        // With a null iconId the first predicate accepts the first description. If a given icon
        // matches none, the fallback takes the first description anyway. For example, with icons A
        // and B and a request for C, the channel is added with A.
        var emptyDesc = emptyInputs.FirstOrDefault(d => iconId is null || d.IconDescription.Id == iconId.Value)
            ?? emptyInputs.FirstOrDefault();
        if (emptyDesc is null)
        {
            _logger.LogWarning("AddEmptyChannel: no empty input descriptions available");
            return;
        }
        var args = new AddInputArguments(emptyDesc);
        if (_mixingTableVm.TryAddInputChannelCommand.CanExecute(args))
            _mixingTableVm.TryAddInputChannelCommand.Execute(args);
    }

    private void HandleAddWaveCastChannel(string? sourceComputerName, string? sourceMixId)
    {
        // Both source fields are required, since a remote-mix input is identified by the computer
        // name and mix id together.
        if (string.IsNullOrEmpty(sourceComputerName) || string.IsNullOrEmpty(sourceMixId)) return;

        // Searches Inputs, then RoutedInputs, and matches both fields; a match on only one of them
        // is not accepted.
        var inputDesc = _mixingTableVm.Inputs.Concat(_mixingTableVm.RoutedInputs)
            .OfType<IWaveCastInputDescription>()
            .FirstOrDefault(d => d.SourceComputerName == sourceComputerName && d.SourceMixId == sourceMixId);

        if (inputDesc is null)
        {
            _logger.LogWarning("AddWaveCastChannel: mix {MixId} from {Computer} not in MixingTable inputs",
                sourceMixId, sourceComputerName);
            return;
        }
        var args = new AddInputArguments(inputDesc);
        if (_mixingTableVm.TryAddInputChannelCommand.CanExecute(args))
            _mixingTableVm.TryAddInputChannelCommand.Execute(args);
    }

    private void HandleAddInputToChannel(string? deviceId)
    {
        if (string.IsNullOrEmpty(deviceId)) return;

        // Searches only Inputs, not RoutedInputs, and matches the device's InputId. Despite the
        // handler's name, it creates a new channel through TryAddInputChannelCommand.
        var inputDesc = _mixingTableVm.Inputs.OfType<IAudioDeviceDescription>()
            .FirstOrDefault(d => d.AudioDevice.InputId == deviceId);

        if (inputDesc is null)
        {
            _logger.LogWarning("AddInputToChannel: device {DeviceId} not in MixingTable inputs", deviceId);
            return;
        }
        var args = new AddInputArguments(inputDesc);
        if (_mixingTableVm.TryAddInputChannelCommand.CanExecute(args))
            _mixingTableVm.TryAddInputChannelCommand.Execute(args);
    }

    private void HandleRemoveChannel(string? targetId)
    {
        var channel = FindChannel(targetId);
        if (channel is null) return;
        if (_mixingTableVm.DeleteInputChannelCommand.CanExecute(channel))
            _mixingTableVm.DeleteInputChannelCommand.Execute(channel);
    }

    private void HandleRenameChannel(string? targetId, string? name)
    {
        if (name is null) return;
        var channel = FindChannel(targetId);
        if (channel is not null) channel.Name = name;
    }

    private void HandleSetChannelEffectParameter(string? channelId, string? parameterKey, double? value)
    {
        // Checks run in order: payload, then parameter key, then channel. An unknown key is
        // therefore logged even when the channel id would also fail.
        if (value is null || string.IsNullOrEmpty(parameterKey)) return;
        // Maps the string key to a known parameter; keys this code does not recognize are dropped
        // with a warning instead of being guessed.
        if (!ChannelEffectParameters.TryGet(parameterKey, out var parameter))
        {
            _logger.LogWarning("[WaveCast] Ignoring effect parameter '{Key}' this build does not know", parameterKey);
            return;
        }

        var channel = FindChannel(channelId);
        if (channel is null) return;

        // Route through the model's capability-clamping setters, the same path the effects UI drives,
        // so the device manager pushes the change down: a bare property assignment would only mutate
        // the local knob and never reach real hardware or a plugin engine.
        if (!ChannelEffectWriter.Write(channel.AudioInputModel, parameter, value.Value,
                _deviceSupportService, _audioPluginHostService, _channelBoostService))
        {
            // A false result from Write is only logged; the change is not retried and no other
            // path is tried.
            _logger.LogWarning("[WaveCast] Effect parameter '{Key}' = {Value} was refused for channel {ChannelId}",
                parameterKey, value.Value, channelId);
            return;
        }
        _logger.LogDebug("[WaveCast] Applied effect parameter '{Key}' = {Value} to channel {ChannelId}",
            parameterKey, value.Value, channelId);
    }

    private void HandleChangeChannelIcon(string? targetId, Guid? iconId)
    {
        if (iconId is null) return;
        var channel = FindChannel(targetId);
        if (channel is not null) channel.SelectedIcon = iconId.Value;
    }

    // --- Monitoring handlers ---

    private void HandleChangeMonitoringDevice(string? deviceId)
    {
        if (string.IsNullOrEmpty(deviceId)) return;
        // The device id is matched only against the monitoring device's own output list, not
        // against mix devices.
        var mainDevice = _mixingTableVm.MainOutputDeviceViewModel;
        var deviceVm = mainDevice.OutputDevices.FirstOrDefault(d => d.DeviceId == deviceId);
        if (deviceVm is null)
        {
            _logger.LogWarning("ChangeMonitoringDevice: device {DeviceId} not found", deviceId);
            return;
        }
        // Selecting is done by assigning the found device view model; an id that is not in the
        // list leaves the current selection unchanged.
        mainDevice.SelectedOutputDevice = deviceVm;
    }

    private void HandleSetMonitoringVolume(float? volume)
    {
        // The command carries no device id, so the volume goes to whatever device is selected when
        // it runs; with no selection it is dropped.
        if (volume is null) return;
        var selectedDevice = _mixingTableVm.MainOutputDeviceViewModel.SelectedOutputDevice;
        if (selectedDevice is not null)
            selectedDevice.Volume = Math.Clamp(volume.Value, 0f, 1f);
    }

    private void HandleSetMonitoringMute(bool? isMuted)
    {
        // Like the volume handler, this acts on the currently selected device and does nothing
        // when none is selected.
        if (isMuted is null) return;
        var selectedDevice = _mixingTableVm.MainOutputDeviceViewModel.SelectedOutputDevice;
        if (selectedDevice is not null)
            selectedDevice.IsMuted = isMuted.Value;
    }

    // --- Mix device handlers ---

    private void HandleAssignOutputDeviceToMix(string? mixId, string? deviceId)
    {
        if (string.IsNullOrEmpty(deviceId)) return;
        var mix = FindMix(mixId);
        if (mix is null) return;

        // The candidates are devices on no mix plus devices on another mix. A device already on
        // this mix is not found and takes the warning path.
        var deviceVm = mix.OutputDevicesToAddFromNoMix
            .Concat(mix.OutputDevicesToAddFromOtherMix)
            .FirstOrDefault(d => d.DeviceId == deviceId);

        // A missing device and a device without IOAudioDeviceInfo get the same warning, since the
        // command needs that info as its parameter.
        if (deviceVm?.IOAudioDeviceInfo is null)
        {
            _logger.LogWarning("AssignOutputDeviceToMix: device {DeviceId} not available", deviceId);
            return;
        }

        if (mix.AssignOutputDeviceToMixCommand.CanExecute(deviceVm.IOAudioDeviceInfo))
            mix.AssignOutputDeviceToMixCommand.Execute(deviceVm.IOAudioDeviceInfo);
    }

    private void HandleRemoveOutputDeviceFromMix(string? mixId, string? deviceId)
    {
        if (string.IsNullOrEmpty(deviceId)) return;
        var mix = FindMix(mixId);
        if (mix is null) return;

        // Only devices already on this mix are eligible, and the device view model itself is
        // passed to the command.
        var deviceVm = mix.OutputDevices.FirstOrDefault(d => d.DeviceId == deviceId);
        if (deviceVm is null)
        {
            _logger.LogWarning("RemoveOutputDeviceFromMix: device {DeviceId} not on mix {MixId}", deviceId, mixId);
            return;
        }

        if (mix.RemoveOutputDeviceFromMixCommand.CanExecute(deviceVm))
            mix.RemoveOutputDeviceFromMixCommand.Execute(deviceVm);
    }

    // --- Channel app handlers ---

    private void HandleRemoveProcessFromChannel(string? channelId, string? processId)
    {
        if (string.IsNullOrEmpty(processId)) return;
        var channel = FindChannel(channelId);
        if (channel is null) return;

        // Searches InputChannels, the descriptions already on the channel, using the same
        // session-id comparison as adding an app.
        var appDesc = channel.InputChannels.OfType<IAppInputDescription>()
            .FirstOrDefault(d => WaveCastSessionId.ForSession(d.AudioApp) == processId);

        if (appDesc is null)
        {
            _logger.LogWarning("RemoveProcessFromChannel: process {ProcessId} not on channel {ChannelId}", processId, channelId);
            return;
        }

        if (channel.RemoveInputChannelCommand.CanExecute(appDesc))
            channel.RemoveInputChannelCommand.Execute(appDesc);
    }

    private void HandleAddProcessToChannel(string? channelId, string? processId)
    {
        if (string.IsNullOrEmpty(processId)) return;
        var channel = FindChannel(channelId);
        if (channel is null) return;

        // Searches the channel's Inputs, the addable candidates, and ignores RoutedInputs, unlike
        // the remote-mix variant below.
        var inputDesc = channel.Inputs.OfType<IAppInputDescription>()
            .FirstOrDefault(d => WaveCastSessionId.ForSession(d.AudioApp) == processId);

        if (inputDesc is null)
        {
            _logger.LogWarning("AddProcessToChannel: process {ProcessId} not available for channel {ChannelId}", processId, channelId);
            return;
        }
        var args = new AddInputArguments(inputDesc);
        if (channel.AddInputChannelCommand.CanExecute(args))
            channel.AddInputChannelCommand.Execute(args);
    }

    private void HandleAddWaveCastToChannel(string? channelId, string? sourceComputerName, string? sourceMixId)
    {
        if (string.IsNullOrEmpty(sourceComputerName) || string.IsNullOrEmpty(sourceMixId)) return;
        var channel = FindChannel(channelId);
        if (channel is null) return;

        // Inputs come before RoutedInputs, so a description found in Inputs is preferred.
        var inputDesc = channel.Inputs.Concat(channel.RoutedInputs)
            .OfType<IWaveCastInputDescription>()
            .FirstOrDefault(d => d.SourceComputerName == sourceComputerName && d.SourceMixId == sourceMixId);

        if (inputDesc is null)
        {
            _logger.LogWarning("AddWaveCastToChannel: mix {MixId} from {Computer} not available for channel {ChannelId}",
                sourceMixId, sourceComputerName, channelId);
            return;
        }
        var args = new AddInputArguments(inputDesc);
        // When CanExecute is false, only a blocked add is logged; any other refusal is dropped
        // silently.
        if (channel.AddInputChannelCommand.CanExecute(args))
        {
            channel.AddInputChannelCommand.Execute(args);
        }
        else if (inputDesc.IsAddBlocked)
        {
            _logger.LogInformation(
                "AddWaveCastToChannel: not receiving mix {MixId} from {Computer} on channel {ChannelId}, it would close a feedback loop",
                sourceMixId, sourceComputerName, channelId);
        }
    }

    private void HandleSetMixVolume(string? mixId, float? volume)
    {
        if (volume is null) return;
        var mix = FindMix(mixId);
        if (mix is null) return;
        // Mix volume lives on the mix's virtual output device and is clamped to 0–1 like the other
        // volume handlers.
        mix.VirtualMixOutputDevice.Volume = Math.Clamp(volume.Value, 0f, 1f);
    }

    private void HandleSetMixMute(string? mixId, bool? isMuted)
    {
        if (isMuted is null) return;
        var mix = FindMix(mixId);
        if (mix is null) return;
        // Mute goes to the same virtual output device that holds the mix volume.
        mix.VirtualMixOutputDevice.IsMuted = isMuted.Value;
    }

    private void HandleSetOutputDeviceVolume(string? mixId, string? deviceId, float? volume)
    {
        if (string.IsNullOrEmpty(deviceId) || volume is null) return;
        var mix = FindMix(mixId);
        if (mix is null) return;
        // Only devices already on the mix can be adjusted; a device on another mix takes the
        // warning path.
        var deviceVm = mix.OutputDevices.FirstOrDefault(d => d.DeviceId == deviceId);
        if (deviceVm is null)
        {
            _logger.LogWarning("SetOutputDeviceVolume: device {DeviceId} not on mix {MixId}", deviceId, mixId);
            return;
        }
        // Clamped to 0–1, so a value of 2 is stored as 1.
        deviceVm.Volume = Math.Clamp(volume.Value, 0f, 1f);
    }

    private void HandleSetOutputDeviceMute(string? mixId, string? deviceId, bool? isMuted)
    {
        if (string.IsNullOrEmpty(deviceId) || isMuted is null) return;
        var mix = FindMix(mixId);
        if (mix is null) return;
        var deviceVm = mix.OutputDevices.FirstOrDefault(d => d.DeviceId == deviceId);
        if (deviceVm is null)
        {
            _logger.LogWarning("SetOutputDeviceMute: device {DeviceId} not on mix {MixId}", deviceId, mixId);
            return;
        }
        // Changes only the mute flag on this device; the mix's own virtual output device mute is
        // left unchanged.
        deviceVm.IsMuted = isMuted.Value;
    }

    // --- Reorder handlers ---

    private void HandleReorderMix(string? mixId, int? index)
    {
        if (index is null) return;
        var mix = FindMix(mixId);
        if (mix is null) return;
        // Needed because Count - 1 would be -1, and Math.Clamp throws when its minimum exceeds its
        // maximum.
        if (_mixingTableVm.OutputMixList.Count == 0) return;

        var oldIndex = _mixingTableVm.OutputMixList.IndexOf(mix);
        // Out-of-range targets are pulled to the ends: with three mixes, index 7 becomes 2 and -1
        // becomes 0.
        var clampedIndex = Math.Clamp(index.Value, 0, _mixingTableVm.OutputMixList.Count - 1);
        // Skips a mix missing from the list and a move onto its own position.
        if (oldIndex >= 0 && oldIndex != clampedIndex)
            _mixingTableVm.OutputMixList.Move(oldIndex, clampedIndex);
    }

    private void HandleSetWaveCastOutput(string? mixId, bool? enabled, string? destinationComputerName, string? destinationChannelId)
    {
        // A null flag drops the command. Disabling does not clear the stored destination.
        if (enabled is null) return;
        var mix = FindMix(mixId);
        if (mix is null) return;

        // The destination is replaced only when enabling with both names non-empty. Enabling
        // without them keeps the previous destination.
        if (enabled.Value && destinationComputerName is { Length: > 0 } computer
            && destinationChannelId is { Length: > 0 } channel)
        {
            // The destination is set before the flag, so it is already in place when output is
            // switched on.
            mix.AudioMixModel.SetWaveCastDestination(new Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.WaveCastDestination(computer, channel));
        }

        // Runs for both values of the flag, including when no destination was given.
        mix.AudioMixModel.SetHasWaveCastOutput(enabled.Value);
    }

    /// <summary>
    /// Same clamping and no-op rules as HandleReorderMix, applied to the input channel list.
    /// </summary>
    private void HandleReorderChannel(string? channelId, int? index)
    {
        if (index is null) return;
        var channel = FindChannel(channelId);
        if (channel is null) return;
        // Guards the Count - 1 clamp bound in the same way as the mix reorder.
        if (_mixingTableVm.InputChannelList.Count == 0) return;

        var oldIndex = _mixingTableVm.InputChannelList.IndexOf(channel);
        var clampedIndex = Math.Clamp(index.Value, 0, _mixingTableVm.InputChannelList.Count - 1);
        if (oldIndex >= 0 && oldIndex != clampedIndex)
            _mixingTableVm.InputChannelList.Move(oldIndex, clampedIndex);
    }
}
