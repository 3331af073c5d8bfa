using Obvoto.WaveLink.AppLogic.Services.Permissions.Impl;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Initializes the engine and starts its state machine with the Wi-Fi permission as it stands.
/// A change of that permission restarts the engine with the new value, since discovery only picks
/// it up on start.
/// </summary>
internal sealed class WaveCastStateMonitor : IWaveCastStateMonitor, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly IPermissionMonitor _permissionMonitor;
    private readonly ILogger<WaveCastStateMonitor> _logger;
    private bool _started;
    private bool _wifiGranted;

    public WaveCastStateMonitor(IWaveCastEngine engine, IPermissionMonitor permissionMonitor, ILogger<WaveCastStateMonitor> logger)
    {
        _engine = engine;
        _permissionMonitor = permissionMonitor;
        _logger = logger;
    }

    public async Task InitializeAsync(AppActivationArguments? args)
    {
        if (_started)
        {
            return;
        }

        await _engine.InitializeAsync(args!);
        _wifiGranted = _permissionMonitor.Snapshot.WifiGranted;
        _engine.StartStateMachine(_wifiGranted);
        _started = true;
        _permissionMonitor.StatusChanged += OnPermissionStatusChanged;
    }

    public bool RestartEngine()
    {
        if (!_started)
        {
            return false;
        }

        _logger.LogInformation("Restarting the Wave Cast engine on request");
        _engine.TriggerRestart(_wifiGranted);
        return true;
    }

    private void OnPermissionStatusChanged(object? sender, PermissionSnapshot snapshot)
    {
        if (snapshot.WifiGranted == _wifiGranted)
        {
            return;
        }

        _wifiGranted = snapshot.WifiGranted;
        _engine.TriggerRestart(_wifiGranted);
    }

    public void Dispose() => _permissionMonitor.StatusChanged -= OnPermissionStatusChanged;
}
