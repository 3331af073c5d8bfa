using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Backup-wide metadata that is not one of the user-editable app settings
/// but helps characterize a saved settings backup: when it was captured,
/// whether it was an automatic safety net rather than a user action, a
/// user-facing label for a named backup, and the app version that produced
/// it. Stored as a top-level category in the backup file next to the
/// existing component blocks, and is not part of the live settings.
///
/// All fields are optional (<see langword="null"/> when absent) so older
/// files and individual components that don't populate the record
/// round-trip unchanged.
/// </summary>
public sealed record BackupProvenance(
    DateTimeOffset? SavedAt = null,
    bool? IsAutoBackup = null,
    string? DisplayName = null,
    string? AppVersion = null)
{
    /// <summary>The category key this record is stored under in a settings backup.</summary>
    public const string Category = "BackupProvenance";

    /// <summary>
    /// Case-insensitive names let blocks written with differently cased keys still bind; nulls are
    /// omitted on write so absent fields stay absent in the file.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>Reads the provenance record out of a parsed backup file, returning an empty record if it's absent or malformed.</summary>
    public static BackupProvenance ReadFrom(JsonObject root)
    {
        // A JSON null under the category is treated like a missing block.
        if (root.TryGetPropertyValue(Category, out var node) && node is not null)
        {
            // Any deserialization failure, such as a wrong value type, falls through to an empty
            // record.
            try
            {
                return node.Deserialize<BackupProvenance>(SerializerOptions)
                    ?? new BackupProvenance();
            }
            catch
            {
                // Never fail a restore because the provenance block is bad.
            }
        }

        return new BackupProvenance();
    }

    /// <summary>Writes this record into a parsed backup file under <see cref="Category"/>, replacing any existing block.</summary>
    public void WriteTo(JsonObject root)
    {
        // Serializing the whole record replaces the block, so fields present only in an older
        // block are dropped.
        root[Category] = JsonSerializer.SerializeToNode(this, SerializerOptions);
    }

    /// <summary>Current app version string, or null if it can't be determined.</summary>
    public static string? TryGetCurrentAppVersion()
    {
        // Version lookup failures become null so building provenance never throws.
        try
        {
            return Common.GetExeVersionString();
        }
        catch
        {
            return null;
        }
    }
}
