/*
 * Settings page that gets its settings view model from the navigation parameter and its flashback
 * view model from the app's service container.
 */
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.Studio.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Studio.Views;

public sealed partial class FlashbackSettingsView : Page
{
    private SettingsViewModel ViewModel { get; set; }
    private FlashbackViewModel FlashbackViewModel { get; set; }

    public FlashbackSettingsView()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A missing or differently typed parameter leaves ViewModel null instead of throwing.
        ViewModel = e.Parameter as SettingsViewModel;
        // GetRequiredService throws if FlashbackViewModel is not registered.
        FlashbackViewModel = App.Current.Services.GetRequiredService<FlashbackViewModel>();

        base.OnNavigatedTo(e);
    }
}
