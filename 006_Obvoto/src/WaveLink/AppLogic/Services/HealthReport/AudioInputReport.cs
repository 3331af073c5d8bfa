namespace Obvoto.WaveLink.AppLogic.Services.HealthReport;

// A single Wave Link input, including every audio session currently assigned to it.

public record AudioInputReport(
    string Id,
    string Name,
    string FriendlyName,
    string DeviceId,
    string DeviceType,
    float Volume,
    bool IsMuted,
    bool IsPresent,
    List<AudioSessionAppReport>? AudioSessions);

/// <summary>
/// One app audio session on an input, identified by display name, process name, Aumid and
/// executable path, with its state kept as text.
/// </summary>
public record AudioSessionAppReport(
    string DisplayName,
    string? ProcessName,
    string? Aumid,
    string? ExecutablePath,
    string SessionState);
