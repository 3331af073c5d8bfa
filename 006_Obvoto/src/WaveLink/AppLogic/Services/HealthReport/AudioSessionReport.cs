namespace Obvoto.WaveLink.AppLogic.Services.HealthReport;

// Point-in-time health report of all currently-known Wave Link audio sessions and inputs/outputs.

public record AudioSessionReport(
    DateTime CapturedAtUtc,
    List<AudioInputReport> Inputs,
    List<AudioMixReport> Mixes,
    List<RoutedAppReport> RoutedApps,
    List<UnroutedAppReport> UnroutedApps,
    List<ObservedSessionReport> ObservedSessions);
