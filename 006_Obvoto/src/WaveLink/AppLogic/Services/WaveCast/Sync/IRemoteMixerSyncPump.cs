
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Sync;

/// <summary>
/// Pushes the local mixer state to the Wave Cast peer when it changes.
/// </summary>
public interface IRemoteMixerSyncPump : IDisposable
{
    void Start();
    void AttachEngine();
    void DetachEngine();
    void SetPeerConnected(bool connected);
    void MarkMixerConfigDirty();
    void MarkAvailableProcessesDirty();
    void MarkAvailableInputDevicesDirty();
    void SuppressConfigPush();
    void ResumeConfigPush();
    void SuspendConfigPushForRoutingHandshake();
    void ResumeConfigPushAfterRoutingHandshake();
    void ForceConfigDirty();
}
