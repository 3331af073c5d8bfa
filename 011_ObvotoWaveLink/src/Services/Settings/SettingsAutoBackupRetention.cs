using System.IO.Abstractions;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Settings;

/// <summary>
/// Prunes old auto-backup files so only the most recent ones are kept. Only files matching the
/// auto-backup naming pattern are considered.
/// </summary>
internal static class SettingsAutoBackupRetention
{
    /// <summary>
    /// Maximum number of auto-backup files to keep. Older files are deleted after each successful backup.
    /// </summary>
    public const int MaxRetainedFiles = 3;

    /// <summary>
    /// Deletes all but the most recent <see cref="MaxRetainedFiles" /> files matching
    /// <c>Settings.auto.*.json</c> in <paramref name="autoBackupDirectory" />, ordered by modification
    /// time.
    /// </summary>
    public static void Enforce(
        IFileSystem fileSystem, ILogger log, string autoBackupDirectory)
    {
        try
        {
            if (!fileSystem.Directory.Exists(autoBackupDirectory))
            {
                return;
            }

            // Newest first by last write time; the pattern ignores files with the legacy
            // Settings.json.auto.* naming.
            var allBackupFiles = fileSystem.DirectoryInfo
                .New(autoBackupDirectory).GetFiles("Settings.auto.*.json")
                .OrderByDescending(f => f.LastWriteTime)
                .ToList();

            // With 5 matching files, the 2 oldest are deleted; 3 or fewer deletes nothing.
            foreach (var fileInfo in allBackupFiles.Skip(MaxRetainedFiles))
            {
                // A failed delete stops the loop and is only logged, leaving the remaining old
                // files for the next run.
                fileInfo.Delete();
                log.LogDebug("Deleted old settings auto-backup {File}", fileInfo.Name);
            }
        }
        catch (Exception e)
        {
            log.LogWarning(
                e, "Error enforcing settings auto-backup retention");
        }
    }
}
