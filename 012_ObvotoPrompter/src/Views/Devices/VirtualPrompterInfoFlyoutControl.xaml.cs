/*
 * Flyout content bound to a VirtualPrompterViewModel that turns crosshair availability into a
 * tooltip and an enabled state, opens the crosshair adjustment dialog, and passes device name
 * edits to the view model.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Devices
{
    internal sealed partial class VirtualPrompterInfoFlyoutControl : UserControl
    {
        /// <summary>
        /// Defaults to null, so the handlers below check for a missing view model before using it.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel),
            typeof(VirtualPrompterViewModel),
            typeof(VirtualPrompterInfoFlyoutControl),
            new PropertyMetadata(null));

        public VirtualPrompterViewModel ViewModel
        {
            get => (VirtualPrompterViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        public VirtualPrompterInfoFlyoutControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Yields null while the crosshair is available; otherwise it yields the localized hint
        /// that fullscreen is required.
        /// </summary>
        private string CrosshairDisabledTooltip(bool isAvailable)
        {
            return isAvailable
                ? null
                : LocalizedString.Get("PrompterSettings_Crosshair_Disabled_NeedsFullscreen");
        }

        private bool IsCrosshairAdjustEnabled(bool isAvailable, bool isEnabled)
        {
            // Non-short-circuit & gives the same result as && here, for example available true and
            // enabled false yields false.
            return isAvailable & isEnabled;
        }

        private async void OnAdjustCrosshairButtonClicked(object sender, RoutedEventArgs e)
        {
            // No view model may be assigned yet, and CameraCrosshair would then be unreachable.
            if (ViewModel == null)
            {
                return;
            }

            await CrosshairAdjustLauncher.ShowAsync(this, ViewModel.CameraCrosshair);
        }

        private void OnDeviceNameEdited(object sender, TextChangedExtEventArgs e)
        {
            // Every edit is applied at once: the row reports it when committed (Enter or focus loss).
            ViewModel?.ApplyName(e.NewText);
        }
    }
}
