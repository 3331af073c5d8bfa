/*
 * A WinUI settings page that picks up its view models on each navigation to it and drops them on
 * navigation away.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.WaveLink.ViewModels.Settings;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Settings;

public sealed partial class DuckingSettingsView : Page
{
    private SettingsViewModel ViewModel { get; set; }
    
    private DuckingSettingsViewModel DuckingSettingsViewModel { get; set; }

    public DuckingSettingsView()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // The as cast gives null, not an exception, when the parameter is missing or of another
        // type.
        this.ViewModel = e.Parameter as SettingsViewModel;
        // GetRequiredService throws if no DuckingSettingsViewModel is registered.
        this.DuckingSettingsViewModel = ApplicationBase.Current.Services.GetRequiredService<DuckingSettingsViewModel>();

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Both references are set again on the next OnNavigatedTo.
        this.ViewModel = null;
        this.DuckingSettingsViewModel = null;
    }
}
