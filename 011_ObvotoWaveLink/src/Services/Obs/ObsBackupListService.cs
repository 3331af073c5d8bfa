/*
 * Lists, deletes and renames backup files in the shared OBS backup folder. Listing collects every
 * .json file and flags auto-backups by their obs-auto- prefix. It sorts the files newest first by
 * write time and reads each file's display name. Renaming edits that name directly in the file's
 * JSON.
 */
using System.IO.Abstractions;
using System.Text.Json;
using System.Text.Json.Nodes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.Services.Obs.Dto;
using Obvoto.WaveLink.ViewModels.Obs;

namespace Obvoto.WaveLink.Services.Obs;

internal sealed class ObsBackupListService (ILocalizationManager localizationManager, IFileSystem fileSystem, TimeProvider timeProvider, ILogger<ObsBackupListService> log)
{
    private static readonly JsonSerializerOptions RenameWriteOptions = new() { WriteIndented = true };

    // Wire name of the display name field in a serialized backup file.
    private const string DisplayNamePropertyName = "displayName";

    public IReadOnlyList<BackupEntry> GetBackupEntries()
    {
        // Listing failures are logged and keep whatever entries were collected before the error,
        // possibly none.
        var entries = new List<(string FullPath, bool IsAuto, DateTimeOffset WrittenAt)>();
        try
        {
            string dir = Globals.ObsBackupDirectory;
            if (fileSystem.Directory.Exists(dir))
            {
                foreach (IFileInfo file in fileSystem.DirectoryInfo.New(dir).GetFiles("*.json"))
                {
                    // Case-insensitive prefix match, so any file whose name starts with obs-auto-
                    // is flagged as auto, whoever wrote it.
                    bool isAuto = file.Name.StartsWith("obs-auto-", StringComparison.OrdinalIgnoreCase);
                    entries.Add((file.FullName, isAuto, new DateTimeOffset(file.LastWriteTime)));
                }
            }
        }
        catch (Exception ex)
        {
            log.LogWarning(ex, "Error listing OBS backup files");
        }

        var result = new List<BackupEntry>(entries.Count);
        foreach ((string fullPath, bool isAuto, DateTimeOffset writtenAt) in entries.OrderByDescending(e => e.WrittenAt))
        {
            // Each entry deserializes its whole file to get the display name. A file that fails to
            // read still appears, with a null name.
            result.Add(new BackupEntry(fullPath, ObsFormatHelpers.FormatRelativeDate(writtenAt, localizationManager, timeProvider), Path.GetFileName(fullPath), isAuto, writtenAt, TryReadDisplayName(fullPath)));
        }

        return result;
    }

    private string? TryReadDisplayName(string filePath)
    {
        try
        {
            string json = fileSystem.File.ReadAllText(filePath);
            ObsBackupFile? backup = System.Text.Json.JsonSerializer.Deserialize(json, ObsSerializerContext.Default.ObsBackupFile);
            return backup?.DisplayName;
        }
        catch (Exception ex)
        {
            log.LogWarning(ex, "Could not read display name from OBS backup {Path}", filePath);
            return null;
        }
    }

    /// <summary>
    /// A missing file is a silent no-op. Unlike the other methods, a delete failure is logged and
    /// rethrown to the caller.
    /// </summary>
    public void DeleteBackup(string filePath)
    {
        try
        {
            if (fileSystem.File.Exists(filePath))
            {
                fileSystem.File.Delete(filePath);
                log.LogInformation("Deleted OBS backup {Path}", filePath);
            }
        }
        catch (Exception ex)
        {
            log.LogWarning(ex, "Error deleting OBS backup {Path}", filePath);
            throw;
        }
    }

    public void RenameBackup(string filePath, string? displayName)
    {
        try
        {
            JsonObject root;
            // The read stream is closed before the same path is opened again for writing.
            using (Stream stream = fileSystem.File.OpenRead(filePath))
            {
                // Editing the parsed node tree changes only the display name property and keeps
                // every other property as it was read.
                root = System.Text.Json.Nodes.JsonNode.Parse(stream) as JsonObject
                    ?? throw new InvalidOperationException("Backup file is not a JSON object");
            }

            // Null, empty or whitespace names remove the property; other names are trimmed, so "
            // Stream  " becomes "Stream".
            string? normalized = string.IsNullOrWhiteSpace(displayName) ? null : displayName.Trim();
            if (normalized == null)
            {
                root.Remove(DisplayNamePropertyName);
            }
            else
            {
                root[DisplayNamePropertyName] = normalized;
            }

            // The file is rewritten indented. Any failure, including a root that is not an object,
            // is only logged, so the caller is not told the rename failed.
            fileSystem.File.WriteAllText(filePath, root.ToJsonString(RenameWriteOptions));
        }
        catch (Exception ex)
        {
            log.LogWarning(ex, "Could not rename OBS backup {Path}", filePath);
        }
    }
}
