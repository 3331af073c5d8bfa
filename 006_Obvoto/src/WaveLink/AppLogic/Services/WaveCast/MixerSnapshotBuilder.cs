/*
 * Assembles a RemoteMixerSnapshot from the live mixer and saved settings: ordered mixes with their
 * output devices, visible input channels with per-mix levels and app sessions, the monitoring
 * device, selectable hardware outputs, mixes offered by a connected peer, and add-channel
 * capabilities. Build does this in one pass, reading icon and sort-order settings first and
 * building dictionaries (device models by endpoint id, input-mix entries by mix/input pair) so the
 * later loops do not rescan collections. Mixes are sorted once and reused, so each channel's
 * MixConfigs follow the same order as snapshot.Mixes. When the device manager, monitoring state,
 * peer snapshot or capacity source is null, that part of the snapshot keeps a default, an empty
 * list or null.
 */
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

internal static class MixerSnapshotBuilder
{
    public static RemoteMixerSnapshot Build(
        IAudioMixer audioMixer,
        ISettingsService settingsService,
        IMixIconDefaultsProvider iconDefaults,
        IWaveCastEngine waveCastEngine,
        IDeviceSupportService deviceSupport,
        IAudioDeviceManager? audioDeviceManager = null,
        IMonitoringDeviceStateProvider? monitoringState = null,
        RemoteMixerSnapshot? peerSnapshot = null,
        IAudioPluginHostService? audioPluginHostService = null,
        IChannelBoostService? channelBoostService = null,
        IInputChannelCapacity? inputChannelCapacity = null)
    {
        var snapshot = new RemoteMixerSnapshot();

        // These dictionaries map a mix or input id to a user-chosen icon Guid; ids missing here
        // fall back to defaults further down.
        var mixIcons = settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.MixIcons);
        var inputIcons = settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);

        var deviceModelsById = BuildDeviceModelLookup(audioDeviceManager);

        // With no stored order the list is empty, and GetSorted then keeps the mixer's own order.
        var sortedMixIds = settingsService.Get<IList<string>>(AppLogicSettings.SortedMixList)
            ?? new List<string>();
        var sortedInputIds = settingsService.Get<IList<string>>(AppLogicSettings.SortedInputList)
            ?? new List<string>();

        var inputMixLookup = BuildInputMixLookup(audioMixer);

        // Computed once and passed to every channel's effect snapshot instead of being recomputed
        // per input.
        var xlrProPresent = ChannelEffectSnapshot.IsXlrProPresent(audioMixer);

        var sortedMixes = GetSorted((IReadOnlyList<string>)sortedMixIds, audioMixer.Mixes, m => m.AudioMixId.Id);

        // Index is the 0-based position after sorting, not the position in audioMixer.Mixes.
        var mixIndex = 0;
        foreach (var mix in sortedMixes)
        {
            var mixId = mix.AudioMixId.Id;

            var iconId = mixIcons.TryGetValue(mixId, out var configuredMixIconId)
                ? configuredMixIconId
                : iconDefaults.GetDefaultMixIconId(mixId);

            var remoteMix = new RemoteMixDto
            {
                Id = mixId,
                Name = mix.Name,
                Index = mixIndex++,
                Volume = mix.Device.Volume,
                IsMuted = mix.Device.IsMuted,
                IconId = iconId,
                HasWaveCastOutput = mix.HasWaveCastOutput,
                WaveCastDestinationComputerName = mix.WaveCastDestination?.ComputerName,
                WaveCastDestinationChannelId = mix.WaveCastDestination?.ChannelId
            };

            foreach (var device in mix.OutputDevicesSink.ToList())
            {
                remoteMix.OutputDevices.Add(new RemoteAudioDeviceDto
                {
                    Id = device.DeviceId,
                    Name = string.IsNullOrEmpty(device.FriendlyName) ? device.Name : device.FriendlyName,
                    Volume = device.Volume,
                    IsMuted = device.IsMuted,
                    IsPresent = device.IsPresent
                });
            }

            snapshot.Mixes.Add(remoteMix);
        }

        // Inputs flagged IsHiddenFromMixes get no channel entry at all, so they also get no
        // MixConfigs or processes.
        var nonMasterInputs = audioMixer.Inputs.Where(i => !i.IsHiddenFromMixes).ToList();
        var sortedInputs = GetSorted((IReadOnlyList<string>)sortedInputIds, nonMasterInputs, i => i.InputId.Id);

        var channelIndex = 0;
        foreach (var input in sortedInputs)
        {
            var inputId = input.InputId.Id;

            // Inputs share one default icon, whereas a mix's default icon is looked up by its mix
            // id.
            var iconId = inputIcons.TryGetValue(inputId, out var configuredInputIconId)
                ? configuredInputIconId
                : iconDefaults.DefaultInputIconId;

            var remoteChannel = new RemoteChannelDto
            {
                Id = inputId,
                Name = input is IHardwareAudioInputModel hardwareInput
                    ? ResolveHardwareInputName(hardwareInput)
                    : input.Name,
                Index = channelIndex++,
                Level = input.Volume,
                IsMuted = input.IsMuted,
                IsPresent = input is IHardwareAudioInputModel hw ? hw.IsHardwareDevicePresent : true,
                IconId = iconId,
                IsHardwareInputMuted = HardwareInputMuteState.IsHardwareInputMuted(input, deviceSupport),
                MixConfigs = new List<RemoteChannelMixDto>(),
                Processes = new List<RemoteProcessDto>()
            };

            // Non-hardware inputs leave WaveDeviceType at its default value.
            if (input is IHardwareAudioInputModel)
            {
                remoteChannel.WaveDeviceType = input.WaveDeviceType;
            }

            remoteChannel.IsAppChannel = input is IVirtualAudioInputModel;

            remoteChannel.DeviceParameters = ChannelEffectSnapshot.Build(input, xlrProPresent, deviceSupport, audioPluginHostService, channelBoostService);

            // Only the first session carrying a binding defines the channel's source computer and
            // mix; bindings on later sessions are ignored at channel level.
            if (input is IVirtualAudioInputModel virtualInput)
            {
                var waveCastBinding = virtualInput.AudioSessions
                    .FirstOrDefault(session => session.WaveCastBinding is not null)?.WaveCastBinding;

                if (waveCastBinding is not null)
                {
                    remoteChannel.WaveCastSourceComputerName = waveCastBinding.SourceComputerName;
                    remoteChannel.WaveCastSourceMixId = waveCastBinding.SourceRemoteMixId;

                    // A user-configured input icon wins; otherwise the channel shows the source
                    // mix's icon, or that mix's default icon when the binding carries Guid.Empty.
                    if (!inputIcons.ContainsKey(inputId))
                    {
                        remoteChannel.IconId = waveCastBinding.SourceMixIconId != Guid.Empty
                            ? waveCastBinding.SourceMixIconId
                            : iconDefaults.GetDefaultMixIconId(waveCastBinding.SourceRemoteMixId);
                    }
                }
            }

            // Walking sortedMixes keeps MixConfigs in snapshot order; pairs with no entry or an
            // inactive entry are skipped, so a channel can list fewer configs than there are
            // mixes.
            foreach (var mix in sortedMixes)
            {
                var mixId = mix.AudioMixId.Id;

                if (inputMixLookup.TryGetValue((mixId, inputId), out var inputMix) && inputMix.IsActive)
                {
                    remoteChannel.MixConfigs.Add(new RemoteChannelMixDto
                    {
                        MixId = mixId,
                        Volume = inputMix.Volume,
                        IsMuted = inputMix.IsMuted
                    });
                }
            }

            if (input is IVirtualAudioInputModel virtualChannel)
            {
                // Each session becomes one process entry; bound sessions get the extra WaveCast
                // fields, and all entries leave IconPath empty here.
                foreach (var session in virtualChannel.AudioSessions.ToList())
                {
                    remoteChannel.Processes.Add(session.WaveCastBinding is { } sessionWaveCastBinding
                        ? BuildWaveCastProcessDto(session, sessionWaveCastBinding, iconDefaults, waveCastEngine)
                        : new RemoteProcessDto
                        {
                            Id = WaveCastSessionId.ForSession(session),
                            Name = session.AppInfo.DisplayName,
                            IconPath = string.Empty,
                            IsPresent = session.State.IsActive(),
                        });
                }
            }

            snapshot.Channels.Add(remoteChannel);
        }

        // MonitoringDevice stays unset when there is no main output device.
        var masterDevice = audioMixer.MainOutputDevice;
        if (masterDevice is not null)
        {
            snapshot.MonitoringDevice = new RemoteAudioDeviceDto
            {
                Id = masterDevice.Id,
                Name = ResolveFullDeviceName(masterDevice, deviceModelsById),
                Volume = monitoringState?.Volume ?? 1.0f,
                IsMuted = monitoringState?.IsMuted ?? false
            };
        }

        // AvailableOutputDevices is only filled when a device manager is supplied.
        if (audioDeviceManager is not null)
        {
            var outputMixes = audioMixer.Mixes;
            snapshot.AvailableOutputDevices = audioDeviceManager.GetAllHardwareOutputDevices()
                .Select(d => new RemoteAudioDeviceDto
                {
                    Id = d.Id,
                    Name = ResolveFullDeviceName(d, deviceModelsById),
                    AssignedMixId = OutputDeviceMixPartition.FindAssignedMixId(outputMixes, d.Id)
                })
                .ToList();
        }

        snapshot.WaveCastPeerMixes = BuildWaveCastPeerMixes(audioMixer, waveCastEngine, peerSnapshot);

        snapshot.Capabilities = BuildCapabilities(inputChannelCapacity);

        return snapshot;
    }

    // Returns null when the host has no capacity source.
    internal static RemoteMixerCapabilitiesDto? BuildCapabilities(
        IInputChannelCapacity? capacity)
    {
        // Every flag and the id list come straight from the capacity source at call time.
        if (capacity is null) return null;

        return new RemoteMixerCapabilitiesDto
        {
            CanAddInputChannel = capacity.CanAddInputChannel,
            CanAddSoftwareChannel = capacity.CanAddSoftwareChannel,
            CanAddOutputMix = capacity.CanAddOutputMix,
            AddableInputDeviceIds = capacity.GetAddableHardwareInputs()
                .Select(device => AudioDeviceInfo.New(device).Id)
                .Where(id => !string.IsNullOrEmpty(id))
                .Distinct()
                .Order(StringComparer.Ordinal)
                .ToList()
        };
    }

    /// <summary>
    /// Yields an empty list unless the engine reports a connection and a peer snapshot exists;
    /// otherwise one entry per peer mix, carrying the peer's display name and the local channel
    /// already bound to that mix, or null.
    /// </summary>
    internal static List<RemoteWaveCastPeerMixDto> BuildWaveCastPeerMixes(
        IAudioMixer audioMixer,
        IWaveCastEngine engine,
        RemoteMixerSnapshot? peerSnapshot)
    {
        if (!engine.IsConnected() || peerSnapshot is null)
        {
            return new List<RemoteWaveCastPeerMixDto>();
        }

        var peerDisplayName = engine.GetPeerDisplayName(peerSnapshot.ComputerName);
        return peerSnapshot.Mixes.Select(mix =>
        {
            var routedChannelId = FindBoundLocalChannelId(audioMixer, peerSnapshot.ComputerName, mix.Id);
            return new RemoteWaveCastPeerMixDto
            {
                SourceComputerName = peerSnapshot.ComputerName,
                SourceMixId = mix.Id,
                MixName = mix.Name,
                PeerDisplayName = peerDisplayName,
                MixIconId = mix.IconId,
                RoutedChannelId = routedChannelId
            };
        }).ToList();
    }

    /// <summary>
    /// Returns the id of the first virtual input that has any session bound to this exact computer
    /// name and mix id (case-sensitive string equality), or null when none matches.
    /// </summary>
    internal static string? FindBoundLocalChannelId(
        IAudioMixer audioMixer,
        string sourceComputerName,
        string sourceMixId)
    {
        var localChannel = audioMixer.Inputs.OfType<IVirtualAudioInputModel>().ToList().FirstOrDefault(input => input.AudioSessions.ToList().Any(session =>
                                    session.WaveCastBinding is { } binding
                                    && binding.SourceComputerName == sourceComputerName
                                    && binding.SourceRemoteMixId == sourceMixId));

        return localChannel?.InputId.Id;
    }

    /// <summary>
    /// Same base fields as the plain session entry built in Build, plus the WaveCast flag, a glyph
    /// chosen by the same icon fallback as bound channels, and the peer's display name.
    /// </summary>
    private static RemoteProcessDto BuildWaveCastProcessDto(
        AudioAppModel session,
        WaveCastAppBinding binding,
        IMixIconDefaultsProvider iconDefaults,
        IWaveCastEngine waveCastEngine)
    {
        return new RemoteProcessDto
        {
            Id = WaveCastSessionId.ForSession(session),
            Name = session.AppInfo.DisplayName,
            IconPath = string.Empty,
            IsPresent = session.State.IsActive(),
            IsWaveCastSession = true,
            GlyphIconId = binding.SourceMixIconId != Guid.Empty ? binding.SourceMixIconId : iconDefaults.GetDefaultMixIconId(binding.SourceRemoteMixId),
            WaveCastSourceName = waveCastEngine.GetPeerDisplayName(binding.SourceComputerName)
        };
    }

    /// <summary>
    /// Not called by Build, which always leaves IconPath empty; callers can resolve icons
    /// separately and asynchronously.
    /// </summary>
    internal static async Task<string> ResolveIconPathAsync(IProcessIconCache processIconCache, AppInfo appInfo)
    {
        var path = await processIconCache.GetIconPathWithFallbackAsync(appInfo);
        // The cache's blank placeholder (or no path at all) is turned into an empty string,
        // matching the empty IconPath used for sessions without an icon.
        return path is null || path.Equals(Obvoto.BaseClasses.Core.Helper.URI.BlankUriPath, StringComparison.OrdinalIgnoreCase) ? string.Empty : path;
    }

    /// <summary>
    /// Orders items by their position in sortedIds, with unlisted items last in their original
    /// order because OrderBy is stable; for example, with sortedIds ["b", "a"] and items a, c, b
    /// the keys are 1, MaxValue, 0, giving b, a, c. A repeated id in sortedIds takes its last
    /// position.
    /// </summary>
    private static List<T> GetSorted<T>(IReadOnlyList<string> sortedIds, IEnumerable<T> items, Func<T, string> getId)
    {
        var itemList = items.ToList();
        var indexMap = new Dictionary<string, int>();
        for (var i = 0; i < sortedIds.Count; i++)
        {
            indexMap[sortedIds[i]] = i;
        }

        return itemList.OrderBy(item => indexMap.TryGetValue(getId(item), out var idx) ? idx : int.MaxValue)
            .ToList();
    }

    private static Dictionary<(string mixId, string inputId), IAudioInputMixModel> BuildInputMixLookup(IAudioMixer audioMixer)
    {
        // Keyed by (mix id, input id); if two entries share a pair, the later one overwrites the
        // earlier.
        var lookup = new Dictionary<(string mixId, string inputId), IAudioInputMixModel>();
        foreach (var inputMix in audioMixer.InputMixes.ToList())
        {
            lookup[(inputMix.AudioMixId.Id, inputMix.AudioInputId.Id)] = inputMix;
        }

        return lookup;
    }

    /// <summary>
    /// Name preference: friendly name from the audio device model, then the hardware device's
    /// friendly name, then its plain name.
    /// </summary>
    private static string ResolveHardwareInputName(IHardwareAudioInputModel hardwareInput)
    {
        var hardwareDevice = hardwareInput.HardwareDevice;
        var fromAudioModel = hardwareDevice.AudioDeviceModel?.FriendlyName;
        if (!string.IsNullOrEmpty(fromAudioModel))
        {
            return fromAudioModel;
        }

        return string.IsNullOrEmpty(hardwareDevice.FriendlyName) ? hardwareDevice.Name : hardwareDevice.FriendlyName;
    }

    private static string ResolveFullDeviceName(AudioDeviceInfo device, IReadOnlyDictionary<string, IMMAudioDeviceModel> deviceModelsById)
    {
        // Lookup is case-insensitive; a missing model or empty friendly name falls back to the
        // device's own Name.
        if (deviceModelsById.TryGetValue(device.Id, out var mmDevice) && !string.IsNullOrEmpty(mmDevice.FriendlyName))
        {
            return mmDevice.FriendlyName;
        }

        return device.Name;
    }

    private static Dictionary<string, IMMAudioDeviceModel> BuildDeviceModelLookup(IAudioDeviceManager? audioDeviceManager)
    {
        // Endpoint ids are matched case-insensitively; with no device manager the lookup stays
        // empty, so names fall back to AudioDeviceInfo.Name.
        var lookup = new Dictionary<string, IMMAudioDeviceModel>(StringComparer.OrdinalIgnoreCase);
        if (audioDeviceManager is null)
        {
            return lookup;
        }

        foreach (var mmDevice in audioDeviceManager.GetAllAudioDevices())
        {
            lookup[mmDevice.EndpointId] = mmDevice;
        }

        return lookup;
    }
}
