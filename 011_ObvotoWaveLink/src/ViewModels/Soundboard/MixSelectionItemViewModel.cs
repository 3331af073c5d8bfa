using Windows.UI;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
///     ViewModel that represents a selectable item in the Mix selection flyout.
///     Keeps the IsSelected state bound to the UI.
/// </summary>
public sealed partial class MixSelectionItemViewModel : ObservableObject
{
    /// <summary>
    /// The source generator turns this field into an observable IsSelected property that raises
    /// change notifications, so a new item starts selected until the user clears it.
    /// </summary>
    [ObservableProperty]
    private bool _isSelected = true; // default all mixes selected

    public string Id { get; }

    public string Name { get; }

    public MixSelectionItemViewModel(string id, string name)
    {
        Id = id;
        Name = name;
    }
}
