using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDevicePageUiStateViewModel : ObservableObject
{
    /// <summary>
    /// Currently selected tab index
    /// </summary>
    [ObservableProperty]
    private int _selectedTabIndex;
}
