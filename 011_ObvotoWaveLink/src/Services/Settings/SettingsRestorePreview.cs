namespace Obvoto.WaveLink.Services.Settings;

/// <summary>
/// What a settings restore would change, summarized as a count per entity type for the current settings
/// versus a selected backup.
/// </summary>
internal sealed record SettingsRestorePreview(
    int CurrentInputCount,
    int BackupInputCount,
    int CurrentMixCount,
    int BackupMixCount,
    int CurrentWaveDeviceCount,
    int BackupWaveDeviceCount,
    int CurrentSoundCount,
    int BackupSoundCount);
