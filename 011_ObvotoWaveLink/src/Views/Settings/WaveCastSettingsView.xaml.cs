/*
 * A WinUI settings page that takes a SettingsViewModel from the navigation parameter and resolves
 * a WaveCastSettingsViewModel from the application's service container each time it is navigated
 * to, then disposes and drops both when left. The relay-command methods, which the toolkit's
 * source generator exposes as bindable commands, pass diagnostics and apply/reset actions on to
 * that view model and do nothing while it is null. Event handlers keep the discovery port box
 * digits-only and move focus off inputs when the background is clicked.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.WaveLink.ViewModels.Settings;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.System;

namespace Obvoto.WaveLink.Views.Settings
{
    public sealed partial class WaveCastSettingsView : Page, IDisposable
    {
        private SettingsViewModel? ViewModel { get; set; }
        private WaveCastSettingsViewModel? WaveCastSettingsViewModel { get; set; }

        public WaveCastSettingsView()
        {
            this.InitializeComponent();
        }

        public void Dispose()
        {
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            this.ViewModel = e.Parameter as SettingsViewModel;
            // Resolved on every arrival, paired with the Dispose call in OnNavigatedFrom.
            this.WaveCastSettingsViewModel = ApplicationBase.Current.Services.GetRequiredService<WaveCastSettingsViewModel>();
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Disposed before the reference is cleared; commands that run afterwards find null and
            // return.
            this.WaveCastSettingsViewModel?.Dispose();
            this.ViewModel = null;
            this.WaveCastSettingsViewModel = null;
        }

        private void NetworkAdapters_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var removedItems = e.RemovedItems.Count;
        }

        [RelayCommand]
        private async Task OpenWifiPermissionSettingsAsync()
        {
            await Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-location"));
        }

        [RelayCommand]
        private async Task RunDiagnosticsAsync()
        {
            // Null before the first navigation and after leaving the page.
            if (WaveCastSettingsViewModel is null)
            {
                return;
            }

            await WaveCastSettingsViewModel.RunNetworkDiagnosticsAsync();
        }

        [RelayCommand]
        private void ApplyDiscoveryPort()
        {
            this.WaveCastSettingsViewModel?.ApplyDiscoveryPort();
        }

        [RelayCommand]
        private void ResetDiscoveryPort()
        {
            this.WaveCastSettingsViewModel?.ResetDiscoveryPort();
        }

        [RelayCommand]
        private void ApplyDisplayName()
        {
            this.WaveCastSettingsViewModel?.ApplyDisplayName();
        }

        [RelayCommand]
        private void ResetDisplayName()
        {
            this.WaveCastSettingsViewModel?.ResetDisplayName();
        }

        private void DiscoveryPortTextBox_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
        {
            string oldText = sender.Text;
            // char.IsAsciiDigit keeps only 0–9, so other Unicode digits are removed too.
            string newText = new string(oldText.Where(char.IsAsciiDigit).ToArray());

            if (oldText == newText) return;

            // Example: "12a3" with the caret at 3 becomes "123", and the caret moves back one to
            // 2. Math.Max stops the position from going below zero.
            int cursorPosition = Math.Max(0, sender.SelectionStart - (oldText.Length - newText.Length));
            // Setting Text raises TextChanging again, but the text is already clean, so the check
            // above returns.
            sender.Text = newText;
            sender.SelectionStart = cursorPosition;
        }

        private void PageRoot_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Only clear focus if user clicked the background.
            if (e.OriginalSource == this.PageRoot)
            {
                // Focusing the page takes focus away from any text box, for example the port or
                // name field.
                this.Focus(FocusState.Programmatic);
            }
        }
    }
}
