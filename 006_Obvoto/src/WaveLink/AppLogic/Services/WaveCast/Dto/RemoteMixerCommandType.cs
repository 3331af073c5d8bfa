namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// What a <see cref="RemoteMixerCommandDto"/> asks the other Wave Link instance to do. Both sides
/// run the same build, so the values only have to agree between them.
/// </summary>
public enum RemoteMixerCommandType
{
    AddMix,
    RemoveMix,
    RenameMix,
    ChangeMixIcon,
    AddAppChannel,
    AddEmptyChannel,
    RemoveChannel,
    RenameChannel,
    ChangeChannelIcon,
    ChangeMonitoringDevice,
    SetMonitoringVolume,
    SetMonitoringMute,
    AssignOutputDeviceToMix,
    RemoveOutputDeviceFromMix,
    RemoveProcessFromChannel,
    AddProcessToChannel,
    AddInputToChannel,
    SetMixVolume,
    SetMixMute,
    SetOutputDeviceVolume,
    SetOutputDeviceMute,
    ReorderMix,
    ReorderChannel,
    SetWaveCastOutput,
    AddWaveCastChannel,
    AddWaveCastToChannel,
    SetChannelEffectParameter,
    AttachViewerToSource,
    DetachViewerFromSource,
    RemoveViewer,
    WaveCastRoutingOffer,
    WaveCastRoutingResolve,
    WaveCastRoutingSession,
}
