using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Starts the Wave Cast engine with the current Wi-Fi (location) permission and restarts it when
/// that permission changes or the user asks for it.
/// </summary>
public interface IWaveCastStateMonitor
{
    Task InitializeAsync(AppActivationArguments? args);

    /// <summary>
    /// Asks the engine to restart; false when it has not been started yet.
    /// </summary>
    bool RestartEngine();
}
