namespace Obvoto.WaveLink.AppLogic.Services.HealthReport;

// A single Wave Link output mix and the per-input routing on it.

public record AudioMixReport(
    string Id,
    string Name,
    List<InputMixRoutingReport> Routing);

/// <summary>
/// One input's routing on this mix; its volume and mute are separate from the input's own.
/// </summary>
public record InputMixRoutingReport(
    string InputId,
    string InputName,
    float Volume,
    bool IsMuted,
    bool IsActive);
