/*
 * Builds a RemoteMixerCommandDto for each remote mixer action, with one factory per command type.
 * Each factory sets CommandType plus only the fields that action uses, and leaves the rest at the
 * DTO's own defaults, so a receiver must read fields according to CommandType. TargetId changes
 * meaning by command: it is a mix id for mix commands and a channel id for channel commands.
 */
using System;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

internal static class RemoteMixerCommands
{
    /// <summary>
    /// Carries only the command type, with no name or icon.
    /// </summary>
    public static RemoteMixerCommandDto AddMix() => new() { CommandType = RemoteMixerCommandType.AddMix };

    public static RemoteMixerCommandDto RemoveMix(string mixId) =>
        new() { CommandType = RemoteMixerCommandType.RemoveMix, TargetId = mixId };

    public static RemoteMixerCommandDto RenameMix(string mixId, string name) =>
        new() { CommandType = RemoteMixerCommandType.RenameMix, TargetId = mixId, Name = name };

    public static RemoteMixerCommandDto ChangeMixIcon(string mixId, Guid iconId) =>
        new() { CommandType = RemoteMixerCommandType.ChangeMixIcon, TargetId = mixId, IconId = iconId };

    /// <summary>
    /// Identifies the app by ProcessId alone and sets no TargetId, unlike AddProcessToChannel,
    /// which names the channel to extend.
    /// </summary>
    public static RemoteMixerCommandDto AddAppChannel(string processId) =>
        new() { CommandType = RemoteMixerCommandType.AddAppChannel, ProcessId = processId };

    /// <summary>
    /// Only an icon is given; no name or target is sent with this command.
    /// </summary>
    public static RemoteMixerCommandDto AddEmptyChannel(Guid iconId) =>
        new() { CommandType = RemoteMixerCommandType.AddEmptyChannel, IconId = iconId };

    public static RemoteMixerCommandDto RemoveChannel(string channelId) =>
        new() { CommandType = RemoteMixerCommandType.RemoveChannel, TargetId = channelId };

    public static RemoteMixerCommandDto RenameChannel(string channelId, string name) =>
        new() { CommandType = RemoteMixerCommandType.RenameChannel, TargetId = channelId, Name = name };

    public static RemoteMixerCommandDto ChangeChannelIcon(string channelId, Guid iconId) =>
        new() { CommandType = RemoteMixerCommandType.ChangeChannelIcon, TargetId = channelId, IconId = iconId };

    /// <summary>
    /// deviceId may be null and is passed through unchanged.
    /// </summary>
    public static RemoteMixerCommandDto ChangeMonitoringDevice(string? deviceId) =>
        new() { CommandType = RemoteMixerCommandType.ChangeMonitoringDevice, DeviceId = deviceId };

    /// <summary>
    /// Monitoring commands set no TargetId, because the snapshot exposes a single MonitoringDevice
    /// rather than one per mix.
    /// </summary>
    public static RemoteMixerCommandDto SetMonitoringVolume(float volume) =>
        new() { CommandType = RemoteMixerCommandType.SetMonitoringVolume, Volume = volume };

    public static RemoteMixerCommandDto SetMonitoringMute(bool isMuted) =>
        new() { CommandType = RemoteMixerCommandType.SetMonitoringMute, IsMuted = isMuted };

    /// <summary>
    /// TargetId is the mix and DeviceId is the output device, the same pairing used by the remove,
    /// volume and mute output-device commands.
    /// </summary>
    public static RemoteMixerCommandDto AssignOutputDeviceToMix(string mixId, string deviceId) =>
        new() { CommandType = RemoteMixerCommandType.AssignOutputDeviceToMix, TargetId = mixId, DeviceId = deviceId };

    public static RemoteMixerCommandDto RemoveOutputDeviceFromMix(string mixId, string deviceId) =>
        new()
        {
            CommandType = RemoteMixerCommandType.RemoveOutputDeviceFromMix,
            TargetId = mixId,
            DeviceId = deviceId
        };

    public static RemoteMixerCommandDto RemoveProcessFromChannel(string channelId, string processId) =>
        new()
        {
            CommandType = RemoteMixerCommandType.RemoveProcessFromChannel,
            TargetId = channelId,
            ProcessId = processId
        };

    public static RemoteMixerCommandDto AddProcessToChannel(string channelId, string processId) =>
        new()
        {
            CommandType = RemoteMixerCommandType.AddProcessToChannel,
            TargetId = channelId,
            ProcessId = processId
        };

    /// <summary>
    /// Sets DeviceId only, with no channel id, so the input device alone identifies what is added.
    /// </summary>
    public static RemoteMixerCommandDto AddInputToChannel(string deviceId) =>
        new() { CommandType = RemoteMixerCommandType.AddInputToChannel, DeviceId = deviceId };

    public static RemoteMixerCommandDto SetMixVolume(string mixId, float volume) =>
        new() { CommandType = RemoteMixerCommandType.SetMixVolume, TargetId = mixId, Volume = volume };

    public static RemoteMixerCommandDto SetMixMute(string mixId, bool isMuted) =>
        new() { CommandType = RemoteMixerCommandType.SetMixMute, TargetId = mixId, IsMuted = isMuted };

    /// <summary>
    /// Addresses one output device inside one mix: TargetId picks the mix, DeviceId picks the
    /// device within it, and Volume holds the new level.
    /// </summary>
    public static RemoteMixerCommandDto SetOutputDeviceVolume(string mixId, string deviceId, float volume) =>
        new()
        {
            CommandType = RemoteMixerCommandType.SetOutputDeviceVolume,
            TargetId = mixId,
            DeviceId = deviceId,
            Volume = volume
        };

    public static RemoteMixerCommandDto SetOutputDeviceMute(string mixId, string deviceId, bool isMuted) =>
        new()
        {
            CommandType = RemoteMixerCommandType.SetOutputDeviceMute,
            TargetId = mixId,
            DeviceId = deviceId,
            IsMuted = isMuted
        };

    /// <summary>
    /// Index is the requested position and is passed on as given, with no range check here.
    /// </summary>
    public static RemoteMixerCommandDto ReorderMix(string mixId, int index) =>
        new() { CommandType = RemoteMixerCommandType.ReorderMix, TargetId = mixId, Index = index };

    public static RemoteMixerCommandDto ReorderChannel(string channelId, int index) =>
        new() { CommandType = RemoteMixerCommandType.ReorderChannel, TargetId = channelId, Index = index };

    /// <summary>
    /// Both destinations default to null, so a call that only disables output, such as
    /// SetWaveCastOutput(id, false), sends no destination.
    /// </summary>
    public static RemoteMixerCommandDto SetWaveCastOutput(
        string mixId,
        bool enabled,
        string? destinationComputerName = null,
        string? destinationChannelId = null) =>
        new()
        {
            CommandType = RemoteMixerCommandType.SetWaveCastOutput,
            TargetId = mixId,
            Enabled = enabled,
            DestinationComputerName = destinationComputerName,
            DestinationChannelId = destinationChannelId
        };

    /// <summary>
    /// Names the source by computer name and mix id and sets no TargetId; AddWaveCastToChannel
    /// below does the same but targets an existing channel.
    /// </summary>
    public static RemoteMixerCommandDto AddWaveCastChannel(string sourceComputerName, string sourceMixId) =>
        new()
        {
            CommandType = RemoteMixerCommandType.AddWaveCastChannel,
            SourceComputerName = sourceComputerName,
            SourceMixId = sourceMixId
        };

    public static RemoteMixerCommandDto AddWaveCastToChannel(string channelId, string sourceComputerName, string sourceMixId) =>
        new()
        {
            CommandType = RemoteMixerCommandType.AddWaveCastToChannel,
            TargetId = channelId,
            SourceComputerName = sourceComputerName,
            SourceMixId = sourceMixId
        };

    /// <summary>
    /// The three routing commands differ only in CommandType, and each one carries its payload
    /// string unchanged in RoutingPayload.
    /// </summary>
    public static RemoteMixerCommandDto WaveCastRoutingOffer(string payload) =>
        new() { CommandType = RemoteMixerCommandType.WaveCastRoutingOffer, RoutingPayload = payload };

    public static RemoteMixerCommandDto WaveCastRoutingResolve(string payload) =>
        new() { CommandType = RemoteMixerCommandType.WaveCastRoutingResolve, RoutingPayload = payload };

    public static RemoteMixerCommandDto WaveCastRoutingSession(string payload) =>
        new() { CommandType = RemoteMixerCommandType.WaveCastRoutingSession, RoutingPayload = payload };

    /// <summary>
    /// The effect value is a double stored in ParameterValue, separate from the float Volume field,
    /// and ParameterKey names the parameter it sets.
    /// </summary>
    public static RemoteMixerCommandDto SetChannelEffectParameter(string channelId, string parameterKey, double value) =>
        new()
        {
            CommandType = RemoteMixerCommandType.SetChannelEffectParameter,
            TargetId = channelId,
            ParameterKey = parameterKey,
            ParameterValue = value
        };
}
