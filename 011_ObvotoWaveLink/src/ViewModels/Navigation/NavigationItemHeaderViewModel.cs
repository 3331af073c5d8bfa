/*
 * Non-clickable sidebar section heading with a name set by the constructor and a compact-mode flag
 * that raises change notifications for bound views.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.DataTypes;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal partial class NavigationItemHeaderViewModel : ObservableObject, INavigationItemViewModel
{
    [ObservableProperty]
    public partial string Name { get; set; }

    [ObservableProperty]
    public partial bool IsCompactMode { get; set; }

    public NavigationItemHeaderViewModel(string name)
    {
        Name = name;
    }
}
