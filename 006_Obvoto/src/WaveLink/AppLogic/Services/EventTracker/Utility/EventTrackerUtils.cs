/*
 * Turns audio inputs, mixes, routes, output devices and analytics counters into snapshot records
 * for event tracking. Callers pair models with positions through CreateIndexOfInputs or
 * CreateIndexOfMixes, then pass the resulting IndexedObject values to the Create methods. The
 * routing builder searches those same indexed sequences to turn ids into positions. All members
 * are static and share no state. Volumes become whole percentages, and device names prefer a known
 * model name over the friendly name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.EventTracking;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Models.Utility;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
namespace Obvoto.WaveLink.AppLogic.Services.EventTracker.Utility;

internal static class EventTrackerUtils
{
    /// <summary>
    /// Each input's index is its id's position in sortedIdentifier: the first match if the id
    /// occurs twice, or -1 if it is absent. Select is lazy, so the IndexOf lookups rerun each time
    /// the result is enumerated.
    /// </summary>
    public static IEnumerable<IndexedObject<T>> CreateIndexOfInputs<T>(
        this IEnumerable<T> inputs,
        IList<string> sortedIdentifier)
        where T : IAudioInputModel
    {
        return inputs.Select(input => new IndexedObject<T>(input, sortedIdentifier.IndexOf(input.InputId.Id)));
    }

    /// <summary>
    /// Works the same way as CreateIndexOfInputs but keys on AudioMixId, so a mix whose id is
    /// missing from sortedIdentifier gets index -1.
    /// </summary>
    public static IEnumerable<IndexedObject<T>> CreateIndexOfMixes<T>(
        this IEnumerable<T> inputs,
        IList<string> sortedIdentifier)
        where T : IAudioMixModel
    {
        return inputs.Select(input => new IndexedObject<T>(input, sortedIdentifier.IndexOf(input.AudioMixId.Id)));
    }

    /// <summary>
    /// Emits one record per audio session, each repeating the channel name and index. ToList
    /// captures the session list as it stands at the call, and no sessions yields an empty list.
    /// </summary>
    public static IEnumerable<WaveLinkSnapshotChannelAppData> ToWaveLinkSnapshotChannelAppData(
        this IndexedObject<IVirtualAudioInputModel> virtualInput)
    {
        return virtualInput.Object.AudioSessions
            .Select(session => new WaveLinkSnapshotChannelAppData(
                virtualInput.Object.Name,
                GetApplicationTrackingIDFromAppInfo(session.AppInfo),
                virtualInput.Index))
            .ToList();
    }

    /// <summary>
    /// Yields one record per plugin configuration. The record's last argument is the plugin's
    /// 0-based position in AllAudioPluginConfigurations. The result is not materialized, so the
    /// plugin list is read when the caller enumerates it.
    /// </summary>
    public static IEnumerable<WaveLinkSnapshotChannelEffectData> CreateWaveLinkSnapshotChannelEffectData(
        this IndexedObject<IAudioInputModel> audioInput)
    {

        bool isAppChannel = audioInput.Object is IVirtualAudioInputModel;
        int channelIndex = audioInput.Index;
        string channelName = audioInput.Object.FriendlyName;

        return audioInput.Object.AllAudioPluginConfigurations.Select((plugin, index) =>
        {
            // A plugin counts as active exactly when it is not bypassed, the same test
            // pluginActiveCount uses.
            bool isActive = !plugin.GetBypassState();
            string effectName = plugin.GetOriginalName();

            return new WaveLinkSnapshotChannelEffectData(
                channelIndex,
                channelName,
                isAppChannel,
                effectName,
                isActive,
                index
            );
        });
    }

    /// <summary>
    /// Builds one channel's summary. Hardware id, device name and manufacturer are filled only for
    /// hardware inputs and stay empty strings otherwise. appCount is the session count for virtual
    /// inputs and 0 for all other inputs.
    /// </summary>
    public static WaveLinkSnapshotChannelData CreateWaveLinkSnapShotChannelData(
        this IndexedObject<IAudioInputModel> audioInputModel,
        IEnumerable<IAudioInputMixModel> routingElements)
    {
        int index = audioInputModel.Index;
        string channelName = audioInputModel.Object.Name;
        bool isAppChannel = audioInputModel.Object is IVirtualAudioInputModel;
        string hardwareId = string.Empty;
        string deviceName = string.Empty;
        string manufacturer = string.Empty;

        if (audioInputModel.Object is IHardwareAudioInputModel hardwareInput)
        {
            hardwareId = hardwareInput.HardwareDevice.AudioDeviceModel?.HardwareId ?? string.Empty;
            string modelName =
                WaveDeviceDefinitions.GetModelName(hardwareInput.HardwareDevice.AudioDeviceModel?.WaveDeviceType ??
                                                   WaveDeviceType.NoWaveDevice);
            // An empty model name, which is what the lookup returns for unknown types here, falls
            // back to the device's friendly name, then to an empty string.
            deviceName = modelName.Length > 0
                ? modelName
                : hardwareInput.HardwareDevice.AudioDeviceModel?.FriendlyName ?? string.Empty;
            manufacturer = hardwareId.GetManufacturer();
        }

        string iconSource = "generic";
        int appCount = (audioInputModel.Object as IVirtualAudioInputModel)?.AudioSessions.Count ?? 0;
        // Counts only active routes whose input id equals this channel's, i.e. the mixes this
        // channel currently feeds.
        int currentOutCount =
            routingElements.Count(routingElement =>
                routingElement.AudioInputId == audioInputModel.Object.InputId && routingElement.IsActive);
        // Convert.ToInt32 rounds to the nearest integer with ties to even: a Volume of 0.625 gives
        // 62.5, which becomes 62, while 0.5 gives 50.
        int volumePercentage = Convert.ToInt32(audioInputModel.Object.Volume * 100);
        bool isMuted = audioInputModel.Object.IsMuted;
        int pluginTotalCount = audioInputModel.Object.AllAudioPluginConfigurations.Count;
        int pluginActiveCount = audioInputModel.Object.AllAudioPluginConfigurations.Count(plugin => !plugin.GetBypassState());

        return new WaveLinkSnapshotChannelData(
            index,
            channelName,
            isAppChannel,
            hardwareId,
            iconSource,
            deviceName,
            manufacturer,
            appCount,
            volumePercentage,
            isMuted,
            pluginTotalCount,
            pluginActiveCount,
            currentOutCount
        );
    }

    /// <summary>
    /// Builds one mix's summary. isSendMix is always false here. Volume and mute come from the
    /// mix's Device, not from the mix itself.
    /// </summary>
    internal static WaveLinkSnapshotMixesData CreateWaveLinkSnapshotMixesData(
        this IndexedObject<IAudioMixModel> audioMixModel,
        IEnumerable<IAudioInputMixModel> routingElements)
    {

        int index = audioMixModel.Index;
        string mixName = audioMixModel.Object.Name;
        int volumePercentage = Convert.ToInt32(audioMixModel.Object.Device.Volume * 100);
        bool isMuted = audioMixModel.Object.Device.IsMuted;
        bool isSendMix = false;
        // Counts active routes that target this mix, i.e. how many channels currently feed it.
        int currentInCount =
            routingElements.Count(routingElement =>
                routingElement.AudioMixId == audioMixModel.Object.AudioMixId && routingElement.IsActive);
        // Counts every entry in OutputDevicesSink, without the fake-endpoint filter that
        // CreateWaveLinkSnapshotMixOutputData applies.
        int currentOutCount = audioMixModel.Object.OutputDevicesSink.Count;

        return new WaveLinkSnapshotMixesData(
            mixName,
            index,
            volumePercentage,
            isMuted,
            isSendMix,
            currentOutCount,
            currentInCount);
    }

    /// <summary>
    /// Yields one record per real output device of the mix, each tagged with the mix's index and
    /// name. This is a plain static method, not an extension, and the sequence is lazy.
    /// </summary>
    internal static IEnumerable<WaveLinkSnapshotMixOutputData> CreateWaveLinkSnapshotMixOutputData(
        IndexedObject<IAudioMixModel> audioMixModel)
    {

        int mixIndex = audioMixModel.Index;
        string mixName = audioMixModel.Object.Name;

        return audioMixModel.Object.OutputDevicesSink
            .Where(outputDevice => !PresentationFakeDeviceIdentity.IsFakeEndpointId(outputDevice.DeviceId))
            .Select((outputDevice) =>
            {
                string hardwareId = outputDevice.AudioDeviceModel?.HardwareId ?? string.Empty;
                string modelName =
                    WaveDeviceDefinitions.GetModelName(outputDevice.AudioDeviceModel?.WaveDeviceType ??
                                                       WaveDeviceType.NoWaveDevice);
                string deviceName = modelName.Length > 0
                    ? modelName
                    : outputDevice.AudioDeviceModel?.FriendlyName ?? string.Empty;

                string manufacturer = hardwareId.GetManufacturer();
                // Devices whose type differs from NoWaveDevice get the "headphone1" icon; those of
                // type NoWaveDevice get "generic".
                string iconSource = outputDevice.AudioDeviceModel?.WaveDeviceType != WaveDeviceType.NoWaveDevice
                    ? "headphone1"
                    : "generic";
                int volumePercentage = Convert.ToInt32(outputDevice.Volume * 100);

                return new WaveLinkSnapshotMixOutputData(
                    mixIndex,
                    mixName,
                    hardwareId,
                    deviceName,
                    manufacturer,
                    iconSource,
                    volumePercentage);
            });
    }

    /// <summary>
    /// Resolves a route's input and mix ids against the indexed sequences. An id with no match
    /// yields index -1 and an empty name. Each lookup is a linear FirstOrDefault scan, and the name
    /// lookups repeat the same scans.
    /// </summary>
    internal static WaveLinkSnapshotChannelMixRoutingData CreateWaveLinkSnapshotRoutingData(
        IAudioInputMixModel routingElements,
        IEnumerable<IndexedObject<IAudioInputModel>> inputs,
        IEnumerable<IndexedObject<IAudioMixModel>> mixes)
    {

        IndexedObject<IAudioInputModel>? input =
            inputs.FirstOrDefault(input => input.Object.InputId == routingElements.AudioInputId);
        int inputIndex = input?.Index ?? -1;
        string inputName = inputs.FirstOrDefault(input => input.Object.InputId == routingElements.AudioInputId)?.Object.Name ?? string.Empty;
        int mixIndex = mixes.FirstOrDefault(mix => mix.Object.AudioMixId == routingElements.AudioMixId)?.Index ?? -1;
        string mixName = mixes.FirstOrDefault(mix => mix.Object.AudioMixId == routingElements.AudioMixId)?.Object.Name ?? string.Empty;
        int volumePercentage = Convert.ToInt32(routingElements.Volume * 100);
        bool isMuted = routingElements.IsMuted;

        return new WaveLinkSnapshotChannelMixRoutingData(
            inputIndex,
            inputName,
            mixIndex,
            mixName,
            volumePercentage,
            isMuted
        );
    }

    /// <summary>
    /// Copies the marketplace counters. The collection expression fully enumerates the download
    /// projection, so the record holds a fixed copy rather than a lazy query.
    /// </summary>
    internal static WaveLinkSnapshotMarketPlaceData CreateWaveLinkSnapShotMarketplaceData(IMarketplaceAnalytics analytics)
    {
        bool isLoggedIn = analytics.IsLoggedIn;
        int visitorsTotal = analytics.VisitsInTotal;
        int downloadsTotal = analytics.DownloadsInTotal;
        IEnumerable<WaveLinkSnapshotMarketPlaceDownloadData> downloadInfos =
            analytics.MPDownloadInfos
                .Select(info => new WaveLinkSnapshotMarketPlaceDownloadData(info.ProductName, info.ProductId));

        return new WaveLinkSnapshotMarketPlaceData(isLoggedIn,
            visitorsTotal,
            downloadsTotal,
            [.. downloadInfos]);
    }

    /// <summary>
    /// Field-for-field copy of the Stream Deck analytics counters into the snapshot record, in the
    /// same order.
    /// </summary>
    internal static WaveLinkSnapshotStreamDeckData CreateWaveLinkSnapshotStreamDeckData(IStreamDeckAnalytics analytics)
    {
        bool isInstalled = analytics.IsInstalled;
        bool isRunning = analytics.IsRunning;
        bool isConnected = analytics.IsConnected;
        int methodSetChannelTotal = analytics.MethodSetChannelTotal;
        int methodAddToChannelTotal = analytics.MethodAddToChannelTotal;
        int methodSetMixTotal = analytics.MethodSetMixTotal;
        int methodSetInputDeviceTotal = analytics.MethodSetInputDeviceTotal;
        int methodSetOutputDeviceTotal = analytics.MethodSetOutputDeviceTotal;
        int methodCreateProfileRequestTotal = analytics.MethodCreateProfileRequestTotal;
        int linkClickAppTotal = analytics.LinkClickAppTotal;
        int linkClickPluginTotal = analytics.LinkClickPluginTotal;
        int linkClickExploreTotal = analytics.LinkClickExploreTotal;

        return new WaveLinkSnapshotStreamDeckData(
            isInstalled,
            isRunning,
            isConnected,
            methodSetChannelTotal,
            methodAddToChannelTotal,
            methodSetMixTotal,
            methodSetInputDeviceTotal,
            methodSetOutputDeviceTotal,
            methodCreateProfileRequestTotal,
            linkClickAppTotal,
            linkClickPluginTotal,
            linkClickExploreTotal
        );
    }

    /// <summary>
    /// A fake main output endpoint is treated like no device, so every device field comes out
    /// empty. MainOutputDeviceChanges is still reported as is.
    /// </summary>
    internal static WaveLinkSnapshotMainOutputData CreateWaveLinkSnapshotMainOutputData(IAnalytics analytics)
    {
        IIOAudioDevice? mainOutputDevice =
            PresentationFakeDeviceIdentity.IsFakeEndpointId(analytics.MainOutputDevice?.DeviceId)
                ? null
                : analytics.MainOutputDevice;

        string hardwareId = mainOutputDevice?.AudioDeviceModel?.HardwareId ?? string.Empty;
        string modelName = WaveDeviceDefinitions.GetModelName(mainOutputDevice?.AudioDeviceModel?.WaveDeviceType ?? WaveDeviceType.NoWaveDevice);
        string deviceName = modelName.Length > 0 ? modelName : (mainOutputDevice?.AudioDeviceModel?.FriendlyName ?? string.Empty);
        string manufacturer = hardwareId.GetManufacturer();
        string iconSource = mainOutputDevice?.AudioDeviceModel?.WaveDeviceType != WaveDeviceType.NoWaveDevice
            ? "headphone1"
            : "generic";

        return new WaveLinkSnapshotMainOutputData(
            hardwareId,
            iconSource,
            deviceName,
            manufacturer,
            analytics.MainOutputDeviceChanges
        );
    }

    /// <summary>
    /// Picks the most specific app identifier available: Aumid first, then the executable's file
    /// name without extension (tools\player.exe gives "player"), then DisplayName. Empty strings
    /// count as missing at the first two steps.
    /// </summary>
    internal static string GetApplicationTrackingIDFromAppInfo(AppInfo appInfo)
    {
        if (!string.IsNullOrEmpty(appInfo.Aumid))
        {
            return appInfo.Aumid;
        }

        if (!string.IsNullOrEmpty(appInfo.ExecutablePath))
        {
            return Path.GetFileNameWithoutExtension(appInfo.ExecutablePath);
        }

        return appInfo.DisplayName;
    }
}
