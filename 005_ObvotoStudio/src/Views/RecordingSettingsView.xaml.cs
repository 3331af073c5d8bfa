/*
 * Page whose settings view model arrives as the navigation parameter and whose recordings view
 * model comes from the app's service container on each arrival; leaving clears only the settings
 * reference.
 */
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.Studio.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Studio.Views;

public sealed partial class RecordingSettingsView : Page
{
    private SettingsViewModel ViewModel { get; set; }

    private RecordingsViewModel RecordingsViewModel { get; set; }

    public RecordingSettingsView()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A parameter of any other type, or none, leaves ViewModel null.
        ViewModel = e.Parameter as SettingsViewModel;
        // GetRequiredService throws if no RecordingsViewModel is registered.
        RecordingsViewModel = App.Current.Services.GetRequiredService<RecordingsViewModel>();
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel = null;
    }
}
