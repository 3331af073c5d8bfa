/*
 * Settings help page: it takes its settings view model from the navigation parameter, resolves a
 * help view model from the app's services, and clears the settings reference when unloaded.
 */
#pragma warning disable IDE0060

using Obvoto.BaseClasses.WinUI.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.BaseClasses.WinUI.Views;

public sealed partial class HelpSettingsView : Page
{
    public HelpSettingsView()
    {
        InitializeComponent();
    }

    private SettingsViewModel ViewModel
    {
        get; set;
    }

    private HelpSettingsViewModel HelpViewModel
    {
        get; set;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // The `as` cast leaves ViewModel null when the parameter is missing or of another type.
        ViewModel = e.Parameter as SettingsViewModel;
        // GetRequiredService throws if HelpSettingsViewModel is not registered.
        HelpViewModel = ApplicationBase.Current.Services.GetRequiredService<HelpSettingsViewModel>();

        base.OnNavigatedTo(e);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        ViewModel = null;
    }
}
