namespace Obvoto.WaveLink.Services.Obs;

/// <summary>
/// OBS refused the password (obs-websocket closes the socket with code 4009).
/// </summary>
internal sealed class ObsAuthenticationException(string message) : Exception(message);
