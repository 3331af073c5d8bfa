/*
 * Declares the driver update workflow. InitializeAsync takes the app's activation arguments, which
 * may be null, and the flags report whether the driver is installed and whether an update or
 * prompt is due. DriverUpdateBecameAvailable is a Func<Task>, so its handlers return a Task.
 */
using Microsoft.Windows.AppLifecycle;
using Obvoto.BaseClasses.Core.DriverUpdate;

namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate;

/// <summary>
/// Checks, installs and postpones the Wave Link driver updates.
/// </summary>
public interface IDriverUpdateService : IDisposable
{
    event Func<Task>? DriverUpdateBecameAvailable;
    Task InitializeAsync(AppActivationArguments? args);
    void PostponeOptionalDriverUpdates();
    bool IsDriverInstalled { get; }
    bool IsDriverUpdateAvailable { get; }
    bool ShouldShowDriverUpdatePrompt { get; }
    Task<DriverUpdateResult> InstallDriverSilentlyAsync();
    Task ReinitializeWithForceInstallAsync();
    TlSetupFxInstallResult? LastTlSetupFxResult { get; }
    TlSetupFxInstallResult? LastKnownTlSetupFxResult { get; }
}
