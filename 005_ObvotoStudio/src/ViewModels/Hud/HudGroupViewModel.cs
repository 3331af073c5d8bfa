using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.Studio.ViewModels.Hud;

public sealed partial class HudGroupViewModel : ObservableObject
{
    public HudGroupViewModel(string header, IReadOnlyList<HudFieldViewModel> fields)
    {
        Header = header;
        Fields = fields;
    }

    /// <summary>The group's persistence key: <see cref="Header"/> with everything but letters and digits removed (e.g. "AutoSettings").</summary>
    public string PersistenceKey => new string(Header.Where(char.IsLetterOrDigit).ToArray());

    /// <summary>
    /// Headers that differ only in spaces or punctuation yield the same PersistenceKey.
    /// </summary>
    public string Header { get; }

    public IReadOnlyList<HudFieldViewModel> Fields { get; }

    [ObservableProperty]
    public partial bool IsVisible { get; set; } = true;

    /// <summary>Whether the group is currently expanded.</summary>
    [ObservableProperty]
    public partial bool IsExpanded { get; set; } = true;

    /// <summary>
    /// Generates ToggleExpandedCommand for the view to bind.
    /// </summary>
    [RelayCommand]
    private void ToggleExpanded()
    {
        IsExpanded = !IsExpanded;
    }

    /// <summary>
    /// The group is visible only while at least one field is visible, so an empty Fields list hides
    /// it. Field changes do not trigger this; callers must.
    /// </summary>
    public void RecomputeVisibility()
    {
        foreach (var field in Fields)
        {
            if (!field.IsVisible)
            {
                continue;
            }

            IsVisible = true;
            return;
        }

        IsVisible = false;
    }

    /// <summary>
    /// Whether to show the group's Auto badge.
    /// </summary>
    [ObservableProperty]
    public partial bool ShowAutoBadge { get; set; }

    /// <summary>
    /// Not observable, so set it before the badge is bound.
    /// </summary>
    public string? AutoBadgeLabel { get; set; }

    /// <summary>
    /// Whether to draw a separator before this group.
    /// </summary>
    [ObservableProperty]
    public partial bool ShowLeadingSeparator { get; set; }
}
