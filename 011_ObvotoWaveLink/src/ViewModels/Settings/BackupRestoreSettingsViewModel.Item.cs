/*
 * Holds one backup entry for display: its file path, an optional user label with a localized
 * fallback, a secondary line and whether it was made by hand. IsEditing and EditBuffer carry the
 * state of an inline rename.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Settings;

[SuppressMessage("Roslynator", "RCS0056:A line is too long", Justification = "No need to care about CLI generated file")]
internal sealed partial class BackupRestoreItem : ObservableObject
{
    private readonly string _defaultName;
    public string FilePath { get; }
    /// <summary>
    /// Also raises a change for PrimaryText, so bindings to the shown label refresh when the name
    /// changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PrimaryText))]
    public partial string DisplayName { get; set; }
    public string SecondaryText { get; }
    public bool IsManual { get; }
    /// <summary>
    /// A null or empty name falls back to the default name, so an unnamed entry still shows a
    /// localized label instead of a blank one.
    /// </summary>
    public string PrimaryText =>
        string.IsNullOrEmpty(DisplayName) ? _defaultName : DisplayName;
    [ObservableProperty]
    public partial bool IsEditing { get; set; }
    [ObservableProperty]
    public partial string EditBuffer { get; set; }

    public BackupRestoreItem(string filePath, string displayName, string defaultName,
        string secondaryText, bool isManual)
    {
        FilePath = filePath;
        // Goes through the generated setter, but no one can be listening yet during construction.
        DisplayName = displayName;
        _defaultName = defaultName;
        SecondaryText = secondaryText;
        IsManual = isManual;
        EditBuffer = string.Empty;
    }
}
