/*
 * A settings page that receives its SettingsViewModel as the navigation parameter and resolves a
 * SoundboardViewModel from the application's service container. It drops both references when the
 * page is navigated away from.
 */
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Settings
{
    public sealed partial class SoundboardSettingsView : Page
    {
        SettingsViewModel? ViewModel {get;set;}
        SoundboardViewModel? SoundboardViewModel {get;set;}

        public SoundboardSettingsView()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The `as` cast leaves ViewModel null when the parameter is missing or of another
            // type.
            ViewModel = e.Parameter as SettingsViewModel;
            // GetRequiredService throws if SoundboardViewModel is not registered, so navigation to
            // this page fails in that case.
            SoundboardViewModel = ApplicationBase.Current.Services.GetRequiredService<SoundboardViewModel>();
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Clearing both references after the base call stops the page from holding them once
            // it is no longer shown.
            ViewModel = null;
            SoundboardViewModel = null;
        }
    }
}
