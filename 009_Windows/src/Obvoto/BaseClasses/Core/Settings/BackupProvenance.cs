using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

using Obvoto.BaseClasses.API.Interfaces;
using Obvoto.BaseClasses.Core.Common;
using Obvoto.BaseClasses.Core.Plugin.Lifecycle;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts.Actions;

using static Obvoto.BaseClasses.Core.Common.Common;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Metadata stored at the <see cref="JsonObject"/> root of a backup file under
/// the <see cref="Category"/> key.
///
/// <para>Every property is nullable; files without the metadata load as a
/// default instance.</para>
/// </summary>
public sealed record BackupProvenance(
  DateTimeOffset? SavedAt = null,
  bool? IsAutoBackup = null,
  string? DisplayName = null,
  string? AppVersion = null
) {
  /// <summary>
  /// JSON root key the metadata sits under.
  /// </summary>
  public const string Category = "BackupProvenance";

  /// <summary>
  /// Reads <see cref="BackupProvenance"/> from <paramref name="root"/>'s
  /// <see cref="Category"/> slot (or a fresh default instance when the key is
  /// absent or malformed).
  /// </summary>
  public static BackupProvenance ReadFrom(JsonObject root) {
    // A key holding JSON null is treated the same as a missing key.
    if (root.TryGetPropertyValue(Category, out JsonNode? node) && node is not null) {
      try {
        // A payload of the wrong shape, such as a string or a mistyped property, throws here and
        // is caught below.
        if (JsonSerializer.Deserialize(node, BackupProvenanceJsonContext.Default.BackupProvenance) is BackupProvenance parsed) {
          return parsed;
        }
      }
      catch {
        // Malformed payload => fall back to defaults.
      }
    }

    // Every property is null, so callers cannot tell an absent key from a malformed one.
    return new BackupProvenance();
  }

  /// <summary>
  /// Writes this record under <see cref="Category"/>, overwriting any prior
  /// value.
  /// </summary>
  public void WriteTo(JsonObject root) {
    // The source-generated context fixes the property names, so ReadFrom must use the same context
    // to round-trip.
    root[Category] = JsonSerializer.SerializeToNode(this, BackupProvenanceJsonContext.Default.BackupProvenance);
  }

  /// <summary>
  /// Resolves the application's executable version. Returns <c>null</c> when
  /// the version can't be resolved.
  /// </summary>
  public static string? TryGetCurrentAppVersion() {
    try {
      return Common.GetExeVersionString();
    }
    catch {
      return null;
    }
  }
}
