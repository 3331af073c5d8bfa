namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;

/// <summary>
/// Watches the local mixer, apps and input devices and marks what changed for the next push to
/// the Wave Cast peer.
/// </summary>
public interface ILocalMixerChangeTracker : IDisposable
{
}
