/*
 * Hosts a prompter device page whose view model arrives as the navigation parameter and is stored
 * in a dependency property, with helper methods supplying the power button's tooltip and glyph
 * from a power-state flag.
 */
using WinUILocalization = global::Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Views.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Prompter.Views.Devices;

public sealed partial class VirtualPrompterView : PrompterViewBase {

    /// <summary>
    /// Registered with a null default, so ViewModel reads null until a navigation supplies one.
    /// </summary>
    internal static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "ViewModel", typeof(global::Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel), typeof(global::Obvoto.Prompter.Views.Devices.VirtualPrompterView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));
    internal Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel ViewModel {
        get => (Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VirtualPrompterView() {
        this.InitializeComponent();
    }

    /// <summary>
    /// A powered-on prompter gets the hide-tooltip resource and a powered-off one gets the
    /// show-tooltip resource, each formatted with the given name.
    /// </summary>
    internal string PowerToggleTooltip(bool isPoweredOn, string name) => WinUILocalization.LocalizedString.GetFormatted(isPoweredOn ? "PrompterPage_PowerToggle_HideTooltip" : "PrompterPage_PowerToggle_ShowTooltip", name);

    internal string PowerGlyph(bool isPoweredOn) => isPoweredOn
           ? "\uEF28"
           : "\uEF29";

    protected override void OnNavigatedTo(NavigationEventArgs e) {
        // Any other parameter type returns here, leaving ViewModel unchanged and skipping the base
        // class's navigation handling.
        if (e.Parameter is not VirtualPrompterViewModel viewModel)
            return;
        this.ViewModel = viewModel;
        base.OnNavigatedTo(e);
    }
}
