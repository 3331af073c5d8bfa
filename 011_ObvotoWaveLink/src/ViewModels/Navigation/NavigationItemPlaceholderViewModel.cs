/*
 * Placeholder navigation entry that holds an observable name and icon type, both set in the
 * constructor, and raises change notifications when either is reassigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal partial class NavigationItemPlaceholderViewModel : ObservableObject, INavigationItemViewModel
{
    [ObservableProperty] private string _name;

    [ObservableProperty] private IconType _icon;

    public NavigationItemPlaceholderViewModel(string name, IconType icon)
    {
        _name = name;
        _icon = icon;
    }
}
