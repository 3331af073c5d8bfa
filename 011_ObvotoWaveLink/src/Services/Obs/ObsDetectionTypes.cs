namespace Obvoto.WaveLink.Services.Obs;

/// <summary>
/// OBS installation information detected from registry.
/// </summary>
internal record ObsInstallInfo(bool IsInstalled, Version? Version, bool IsVersionSupported);

/// <summary>
/// OBS WebSocket configuration read from config.json.
/// </summary>
internal record ObsWebSocketConfig(bool IsEnabled, int Port, bool AuthRequired);

/// <summary>
/// Combined result of all OBS detection checks.
/// </summary>
internal record ObsDetectionResult(ObsInstallInfo Installation, bool IsRunning, ObsWebSocketConfig? WebSocketConfig);
