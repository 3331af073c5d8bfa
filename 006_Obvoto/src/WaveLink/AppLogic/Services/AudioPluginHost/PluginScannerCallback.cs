/*
 * Receives scan callbacks from the audio plugin host, republishes them as progress events, logs
 * them, and lets the app stop a running scan. A start call clears any earlier cancel request and
 * sets ScanInProgress. Each progress call then either stops the scan or raises an event, and a
 * finish call clears both flags.
 */
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

public class PluginScannerCallback(ILogger<IAudioPluginHostService> logger) : IPluginScannerCallback
{
    private readonly ILogger<IAudioPluginHostService> _logger = logger;
    public event EventHandler<PluginScannerProgressUpdate>? PluginScannerProgressChanged;
    public volatile bool ScanInProgress;
    /// <summary>
    /// Volatile, so a write made on one thread is seen by the host's callbacks running on another.
    /// </summary>
    private volatile bool _cancelRequested;

    public void RequestCancellation() => _cancelRequested = true;

    /// <summary>
    /// Cancellation is checked before the event is raised, so once it is requested no further
    /// progress events go out.
    /// </summary>
    public override bool OnPluginScanProgress(float inProgess, string inPluginName, string inPluginFormat)
    {
        // Returning false stops the audio host's scan loop.
        if (_cancelRequested)
        {
            _logger.LogInformation("Plugin scan cancellation requested. Stopping scan.");
            return false;
        }

        PluginScannerProgressChanged?.Invoke(this, new PluginScannerProgressUpdate(inProgess, inPluginFormat, inPluginName));
        
        _logger.LogInformation("Scanning {PluginName} ({PluginFormat}): {Progress}% complete", inPluginName, inPluginFormat, inProgess * 100);
        
        return true;
    }

    public override void OnPluginScanStarted(string inPluginFormat)
    {
        _cancelRequested = false;
        ScanInProgress = true;
        PluginScannerProgressChanged?.Invoke(this, new PluginScannerProgressUpdate(0, inPluginFormat, null));
        _logger.LogInformation("{PluginFormat} Plugin Scan Started.", inPluginFormat);
    }

    public override void OnPluginScanFinished(string inPluginFormat)
    {
        ScanInProgress = false;
        _cancelRequested = false;
        // Reports 100 here, while the log line above multiplies the progress value by 100;
        // NormalizedProgress clamps this 100 to 1.
        PluginScannerProgressChanged?.Invoke(this, new PluginScannerProgressUpdate(100, inPluginFormat, null));
        _logger.LogInformation("{PluginFormat} Plugin Scan Finished.", inPluginFormat);
    }
}
