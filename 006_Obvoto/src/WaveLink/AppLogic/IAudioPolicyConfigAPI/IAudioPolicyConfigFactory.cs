using System.Runtime.InteropServices;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.IAudioPolicyConfigAPI;

/// <summary>
/// The activation factory of the Windows AudioPolicyConfig service (Windows 10 21H2 and later), which holds the per-app default audio endpoints. The slots before the three endpoint
/// methods are not called; they only keep the vtable order of the Windows service.
/// </summary>
[ComImport]
[Guid("ab3d4648-e242-459f-b02f-541c70306324")]
[InterfaceType(ComInterfaceType.InterfaceIsIInspectable)]
internal interface IAudioPolicyConfigFactory
{
    int __unused_add_CtxVolumeChange();
    int __unused_remove_CtxVolumeChanged();
    int __unused_add_RingerVibrateStateChanged();
    int __unused_remove_RingerVibrateStateChange();
    int __unused_SetVolumeGroupGainForId();
    int __unused_GetVolumeGroupGainForId();
    int __unused_GetActiveVolumeGroupForEndpointId();
    int __unused_GetVolumeGroupsForEndpoint();
    int __unused_GetCurrentVolumeContext();
    int __unused_SetVolumeGroupMuteForId();
    int __unused_GetVolumeGroupMuteForId();
    int __unused_SetRingerVibrateState();
    int __unused_GetRingerVibrateState();
    int __unused_SetPreferredChatApplication();
    int __unused_ResetPreferredChatApplication();
    int __unused_GetPreferredChatApplication();
    int __unused_GetCurrentChatApplications();
    int __unused_add_ChatContextChanged();
    int __unused_remove_ChatContextChanged();
    void SetPersistedDefaultAudioEndpoint(uint processId, EDataFlow flow, ERole role, nint deviceId);
    void GetPersistedDefaultAudioEndpoint(uint processId, EDataFlow flow, ERole role, out nint deviceId);
    void ClearAllPersistedApplicationDefaultEndpoints();
}
