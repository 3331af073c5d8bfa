/*
 * A page that displays a virtual prompter device, taking its view model from the navigation
 * parameter and building power-toggle tooltip text from localized resources.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

#pragma warning disable IL3051

namespace Obvoto.Prompter.Views.Devices;

public sealed partial class VirtualPrompterView : PrompterViewBase
{
    public VirtualPrompterView() => InitializeComponent();

    /// <summary>
    /// When isPrompterOn is true it picks the HideTooltip resource, otherwise ShowTooltip, and
    /// fills the device name into that format string.
    /// </summary>
    internal string PowerToggleTooltip(bool isPrompterOn, string name) =>
        LocalizedString.GetFormatted(isPrompterOn ? "PrompterPage_PowerToggle_HideTooltip"
                                                  : "PrompterPage_PowerToggle_ShowTooltip", name);

    #region View Model Property

    internal VirtualPrompterViewModel? ViewModel
    {
        get => (VirtualPrompterViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Registered as a dependency property with a null default, so bindings see each new assignment
    /// of the view model.
    /// </summary>
    internal static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register("ViewModel",
            typeof(VirtualPrompterViewModel),
            typeof(VirtualPrompterView),
            new PropertyMetadata(null));

    #endregion View Model Property

    #region Navigation Helpers

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Any other parameter, null included, returns early, which also skips the base navigation
        // handler.
        if (e.Parameter is not VirtualPrompterViewModel viewModel)
        {
            return;
        }

        ViewModel = viewModel;

        // Runs only after the view model is assigned.
        base.OnNavigatedTo(e);
    }
    #endregion Navigation Helpers
}
