using System;
using System.Collections.Generic;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// What the cameras were used for, kept per year.
/// </summary>
public sealed class CameraStatistics
{
    /// <summary>Setting changes, keyed by property.</summary>
    public SortedDictionary<string, int> SettingChanges { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>Preset recalls, keyed as <see cref="SettingChanges"/>.</summary>
    public SortedDictionary<string, int> PresetRecalls { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>Presets saved.</summary>
    public int PresetSaves { get; set; }

    /// <summary>Settings saved to the camera.</summary>
    public int SavedToCamera { get; set; }

    /// <summary>
    /// Brings a camera document back to the sorted form writing it out would leave it in.
    /// </summary>
    internal void Normalize()
    {
        // Both maps are reassigned with what SortedMap.Ordinal returns. Keys compare ordinally, so
        // "Zoom" and "zoom" are two separate properties.
        SettingChanges = SortedMap.Ordinal(SettingChanges);
        PresetRecalls = SortedMap.Ordinal(PresetRecalls);
    }
}
