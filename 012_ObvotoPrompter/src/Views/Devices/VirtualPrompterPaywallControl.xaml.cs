/*
 * A user control that shows the virtual prompter paywall and maps each PrompterPaywallState to
 * panel visibility and localized headline, lede and card text through the internal helper methods.
 * The account line is split around a "{0}" marker into text before, link text and text after.
 * While loaded, the control listens to the current view model's PropertyChanged and remembers the
 * last state it saw. It uses that state to start the "CheckingCutInStoryboard" resource only when
 * the paywall goes from Hidden to Checking, and to stop it once the state leaves Checking.
 */
namespace Obvoto.Prompter.Views.Devices;

using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using global::Obvoto.BaseClasses.WinUI.Localization;
using global::Obvoto.Prompter.Configuration;
using global::Obvoto.Prompter.Rendering;
using global::Obvoto.Prompter.ViewModels.Devices;

internal sealed partial class VirtualPrompterPaywallControl : UserControl
{
    /// <summary>
    /// The change callback lets a view model that is swapped in while the control is loaded be
    /// observed at once; before loading, the Loaded handler picks it up instead.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            nameof(ViewModel),
            typeof(VirtualPrompterLicensingViewModel),
            typeof(VirtualPrompterPaywallControl),
            new PropertyMetadata(default(VirtualPrompterLicensingViewModel), OnViewModelChanged));

    public VirtualPrompterLicensingViewModel? ViewModel
    {
        get => (VirtualPrompterLicensingViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Marks where the link text is placed inside the localized account line; the length of this
    /// marker is skipped when taking the text after it.
    /// </summary>
    private const string LinkPlaceholder = "{0}";

    private VirtualPrompterLicensingViewModel? _observedViewModel;
    private PrompterPaywallState _shownState;

    public VirtualPrompterPaywallControl()
    {
        InitializeComponent();

        // Loading subscribes to the view model; unloading passes null, which removes the handler
        // and resets the remembered state to Hidden.
        Loaded += (_, _) => Observe(ViewModel);
        Unloaded += (_, _) => Observe(null);
    }

    // ---- Text seams --------------------------------------------------------------------------

    internal string AccountLineBefore(bool switchAccounts)
    {
        (string line, int linkIndex) = AccountLineFormat(switchAccounts);

        // With "Signed in? {0} now", IndexOf gives 11, so this returns "Signed in? ". With no
        // marker, the whole line plus a space comes first and the link follows it.
        return linkIndex >= 0
            ? line.Substring(0, linkIndex)
            : $"{line} ";
    }

    internal string AccountLineLink(bool switchAccounts) => LocalizedString.Get(PaywallStringKeys.AccountLineLink(switchAccounts));

    internal string AccountLineAfter(bool switchAccounts)
    {
        (string line, int linkIndex) = AccountLineFormat(switchAccounts);

        // For the same line this starts at 11 + 3 = 14 and returns " now"; with no marker nothing
        // follows the link.
        return linkIndex >= 0
            ? line.Substring(linkIndex + LinkPlaceholder.Length)
            : string.Empty;
    }

    internal Visibility PaywallVisibility(PrompterPaywallState state) => ToVisibility(state != PrompterPaywallState.Hidden);

    internal bool IsChecking(PrompterPaywallState state) => state == PrompterPaywallState.Checking;

    internal Visibility CheckingVisibility(PrompterPaywallState state) => ToVisibility(state == PrompterPaywallState.Checking);

    internal Visibility NoPurchaseVisibility(PrompterPaywallState state) => ToVisibility(state == PrompterPaywallState.NoPurchase);

    internal Visibility UnreachableVisibility(PrompterPaywallState state) => ToVisibility(state == PrompterPaywallState.Unreachable);

    /// <summary>
    /// The subscribe card appears in two states, and CardLede chooses its body text for each of
    /// them.
    /// </summary>
    internal Visibility CardVisibility(PrompterPaywallState state) => ToVisibility(state == PrompterPaywallState.NoPurchase || state == PrompterPaywallState.PrompterDisconnected);

    internal string CardLede(PrompterPaywallState state) => LocalizedString.Get(state == PrompterPaywallState.PrompterDisconnected
        ? "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_CardBody"
        : "Prompter_VirtualPrompter_Paywall_Subscribe_Body");

    internal string Headline(PrompterPaywallState state) => LocalizedString.Get(state switch
    {
        PrompterPaywallState.Checking => "Prompter_VirtualPrompter_Paywall_Checking_Headline",
        PrompterPaywallState.Unreachable => "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Headline",
        PrompterPaywallState.PrompterDisconnected => "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Headline",
        _ => "Prompter_VirtualPrompter_Paywall_Headline"
    });

    internal string Lede(PrompterPaywallState state) => LocalizedString.Get(state switch
    {
        PrompterPaywallState.Checking => "Prompter_VirtualPrompter_Paywall_Checking_Lede",
        PrompterPaywallState.Unreachable => "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Lede",
        PrompterPaywallState.PrompterDisconnected => "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Lede",
        _ => "Prompter_VirtualPrompter_Paywall_Lede"
    });

    private static Visibility ToVisibility(bool isVisible) => isVisible
        ? Visibility.Visible
        : Visibility.Collapsed;

    private static (string Line, int LinkIndex) AccountLineFormat(bool switchAccounts)
    {
        string line = LocalizedString.Get(PaywallStringKeys.AccountLineFormat(switchAccounts));

        // An ordinal search keeps the marker lookup independent of the current culture; -1 means
        // the translation has no marker.
        return (line, line.IndexOf(LinkPlaceholder, StringComparison.Ordinal));
    }

    // ---- Cut-in ------------------------------------------------------------------------------

    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        VirtualPrompterPaywallControl control = (VirtualPrompterPaywallControl)d;

        // Before Loaded the change is skipped, because the Loaded handler will observe the view
        // model then.
        if (control.IsLoaded)
        {
            control.Observe(e.NewValue as VirtualPrompterLicensingViewModel);
        }
    }

    private void Observe(VirtualPrompterLicensingViewModel? viewModel)
    {
        // The handler is removed from the previous view model first, so a swap never leaves two
        // view models driving this control.
        if (_observedViewModel is not null)
        {
            _observedViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }

        _observedViewModel = viewModel;
        // The starting state is recorded without animating, so a view model that is already
        // Checking does not play the cut-in.
        _shownState = viewModel?.PaywallState ?? PrompterPaywallState.Hidden;

        if (viewModel is not null)
        {
            viewModel.PropertyChanged += OnViewModelPropertyChanged;
        }
    }

    private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only PaywallState changes matter, and a late event after Observe(null) is ignored.
        if (e.PropertyName != nameof(VirtualPrompterLicensingViewModel.PaywallState) || _observedViewModel is null)
        {
            return;
        }

        PrompterPaywallState nextState = _observedViewModel.PaywallState;
        Microsoft.UI.Xaml.Media.Animation.Storyboard cutIn = (Microsoft.UI.Xaml.Media.Animation.Storyboard)Resources["CheckingCutInStoryboard"];

        // The cut-in plays only when coming from Hidden. Reaching Checking from Unreachable, or a
        // repeated Checking event, does not restart it.
        if (nextState == PrompterPaywallState.Checking && _shownState == PrompterPaywallState.Hidden)
        {
            cutIn.Begin();
        }
        else if (nextState != PrompterPaywallState.Checking)
        {
            // Any state other than Checking stops the storyboard, even if it was not running.
            cutIn.Stop();
        }

        // Saved so the next event can tell whether this change came from Hidden.
        _shownState = nextState;
    }
}
