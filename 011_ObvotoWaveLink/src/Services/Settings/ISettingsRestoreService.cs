using System.Collections.Generic;

namespace Obvoto.WaveLink.Services.Settings
{
    /// <summary>
    /// Outcome of a settings restore attempt.
    /// </summary>
    internal enum SettingsRestoreOutcome
    {
        /// <summary>
        /// Settings were swapped; the caller restarts into the restored configuration.
        /// </summary>
        Restarting,

        /// <summary>
        /// The restore failed.
        /// </summary>
        RestoreFailed,

        /// <summary>
        /// The restart failed.
        /// </summary>
        RestartFailed
    }

    /// <summary>
    /// Enumerates, deletes, and restores the timestamped settings backups.
    /// </summary>
    internal interface ISettingsRestoreService
    {
        /// <summary>
        /// Root directory holding the settings backups.
        /// </summary>
        string BackupRootDirectory { get; }

        /// <summary>
        /// Backup directories, newest first.
        /// </summary>
        IReadOnlyList<SettingsBackupInfo> GetBackups();
        
        /// <summary>
        /// Creates a manual backup of the current configuration.
        /// </summary>
        /// <returns>The file path of the created backup.</returns>
        string CreateManualBackup();

        /// <summary>
        /// Deletes one backup file.
        /// </summary>
        bool DeleteBackup(string filePath);

        /// <summary>
        /// Renames the display name of a backup without touching its configuration content.
        /// </summary>
        bool RenameBackup(string filePath, string displayName);

        /// <summary>
        /// Computes which settings differ between a backup and the live settings.
        /// </summary>
        SettingsRestorePreview ComputeRestorePreview(string backupFilePath);

        /// <summary>
        /// Swaps the backup into the live configuration directory and restarts the app.
        /// </summary>
        SettingsRestoreOutcome RestoreAndRestart(string backupFilePath);
    }
}
