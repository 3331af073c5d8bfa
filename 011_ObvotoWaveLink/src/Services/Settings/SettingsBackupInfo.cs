namespace Obvoto.WaveLink.Services.Settings;

/// <summary>
/// Raw backup file metadata.
/// </summary>
/// <param name="FilePath">Absolute path to the backup file.</param>
/// <param name="SavedAt">When the backup was saved.</param>
/// <param name="IsManual">True for user-initiated manual backups; false for auto-backups.</param>
/// <param name="InputCount">Number of inputs in the backup.</param>
/// <param name="MixCount">Number of monitor mixes in the backup.</param>
/// <param name="WaveDeviceCount">Number of configurable wave devices in the backup.</param>
/// <param name="SoundCount">Number of soundboard entries in the backup.</param>
/// <param name="DisplayName">
/// Optional human-readable one-line summary of the backup, or <c>null</c> if none is available.
/// </param>
internal sealed record SettingsBackupInfo(
    string FilePath,
    DateTimeOffset SavedAt,
    bool IsManual,
    int InputCount,
    int MixCount,
    int WaveDeviceCount,
    int SoundCount,
    string? DisplayName = null);
