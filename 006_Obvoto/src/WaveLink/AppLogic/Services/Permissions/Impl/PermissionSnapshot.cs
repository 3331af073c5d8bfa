namespace Obvoto.WaveLink.AppLogic.Services.Permissions.Impl;

/// <summary>
///  Immutable snapshot of the current permission state.
/// </summary>
public sealed record PermissionSnapshot( bool WifiGranted, bool CanPromptForWifi );
