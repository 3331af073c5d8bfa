using System;
using System.ComponentModel;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.Devices;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Devices;

/// <summary>
///   Locked-state screen shown when the virtual-prompter license is missing. It offers to subscribe
///   on the Marketplace, to sign in, to retry the license check, or to switch to the notch.
/// </summary>
internal sealed partial class VirtualPrompterPaywallControl : UserControl
{
  /// <summary>
  ///   Backing store for <see cref="ViewModel" />. The control itself is the data root of its
  ///   bindings; changes of the view-model are observed here as well.
  /// </summary>
  public static readonly DependencyProperty ViewModelProperty =
      DependencyProperty.Register(nameof(ViewModel), typeof(VirtualPrompterLicensingViewModel),
                                  typeof(VirtualPrompterPaywallControl), new PropertyMetadata(null, OnViewModelChanged));

  /// <summary>The placeholder the sign-in link is cut out of.</summary>
  private const string LinkPlaceholder = "{0}";

  /// <summary>The view-model whose state changes are explicitly observed, if the control is loaded.</summary>
  private VirtualPrompterLicensingViewModel? _observedViewModel;

  /// <summary>
  ///   The state the sticker currently shows, decided in the property-changed handler rather than
  ///   read from the bindings — the changed value is the one that matters.
  /// </summary>
  private PrompterPaywallState _shownState = PrompterPaywallState.Hidden;

  /// <summary>
  ///   Prepares the control and observes the view-model's state changes while it is loaded.
  /// </summary>
  public VirtualPrompterPaywallControl()
  {
    // The sign-in sentence is split around its first "{0}" so the link can sit inline between two
    // text blocks. Example: "Already subscribed? {0} to continue." gives "Already subscribed? "
    // before and " to continue." after.
    string signInFormat = LocalizedString.Get("Prompter_VirtualPrompter_Paywall_SignIn_Format");
    int placeholderStart = signInFormat.IndexOf(LinkPlaceholder, StringComparison.Ordinal);
    // Without a placeholder the whole format goes in front, followed by a space, and nothing
    // follows the link.
    this.SignInBefore = placeholderStart < 0 ? signInFormat + " " : signInFormat[..placeholderStart];
    this.SignInAfter = placeholderStart < 0 ? string.Empty : signInFormat[(placeholderStart + LinkPlaceholder.Length)..];

    // The split texts are set before InitializeComponent because their x:Bind is one-time and
    // reads them during initialization.
    this.InitializeComponent();
    // Observing only while loaded lets an unloaded control be released instead of being kept alive
    // by the view-model's event.
    this.Loaded += (_, _) => this.Observe(this.ViewModel);
    this.Unloaded += (_, _) => this.Observe(null);
  }

  /// <summary>The view-model driving the sticker.</summary>
  public VirtualPrompterLicensingViewModel? ViewModel
  {
    get => (VirtualPrompterLicensingViewModel?)this.GetValue(ViewModelProperty);
    set => this.SetValue(ViewModelProperty, value);
  }

  /// <summary>The text in front of the sign-in link.</summary>
  internal string SignInBefore { get; }

  /// <summary>The text behind the sign-in link.</summary>
  internal string SignInAfter { get; }

  /// <summary>The sticker is hidden only in the hidden state — every other state explains itself.</summary>
  internal Visibility PaywallVisibility(PrompterPaywallState state)
    => ToVisibility(state is not PrompterPaywallState.Hidden);

  /// <summary>Whether the checking spinner is spinning.</summary>
  internal bool IsChecking(PrompterPaywallState state) => state is PrompterPaywallState.Checking;

  /// <summary>The headline belonging to the state.</summary>
  internal string Headline(PrompterPaywallState state)
    => LocalizedString.Get(state switch
    {
      PrompterPaywallState.Checking => "Prompter_VirtualPrompter_Paywall_Checking_Headline",
      PrompterPaywallState.Unreachable => "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Headline",
      PrompterPaywallState.PrompterDisconnected => "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Headline",
      _ => "Prompter_VirtualPrompter_Paywall_Headline",
    });

  /// <summary>The lede belonging to the state.</summary>
  internal string Lede(PrompterPaywallState state)
    => LocalizedString.Get(state switch
    {
      PrompterPaywallState.Checking => "Prompter_VirtualPrompter_Paywall_Checking_Lede",
      PrompterPaywallState.Unreachable => "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Lede",
      PrompterPaywallState.PrompterDisconnected => "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Lede",
      _ => "Prompter_VirtualPrompter_Paywall_Lede",
    });

  /// <summary>The checking spinner is shown only while the license is being checked.</summary>
  internal Visibility CheckingVisibility(PrompterPaywallState state)
    => ToVisibility(state is PrompterPaywallState.Checking);

  /// <summary>The not-subscribed visuals.</summary>
  internal Visibility NoPurchaseVisibility(PrompterPaywallState state)
    => ToVisibility(state is PrompterPaywallState.NoPurchase);

  /// <summary>The server-unreachable visuals.</summary>
  internal Visibility UnreachableVisibility(PrompterPaywallState state)
    => ToVisibility(state is PrompterPaywallState.Unreachable);

  /// <summary>The prompter-device-not-connected visuals.</summary>
  internal Visibility PrompterDisconnectedVisibility(PrompterPaywallState state)
    => ToVisibility(state is PrompterPaywallState.PrompterDisconnected);

  /// <summary>Maps a flag to a <see cref="Visibility" />.</summary>
  private static Visibility ToVisibility(bool isVisible) => isVisible
         ? Visibility.Visible
         : Visibility.Collapsed;

  /// <summary>Observes the new view-model if the control is loaded.</summary>
  private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
  {
    var owner = (VirtualPrompterPaywallControl)d;
    // Before load or after unload the control stays detached; the Loaded handler picks up whatever
    // view-model is set by then.
    if (owner.IsLoaded)
      owner.Observe(e.NewValue as VirtualPrompterLicensingViewModel);
  }

  /// <summary>Observes the view-model's state changes while loaded; resumes observing on the next load.</summary>
  private void Observe(VirtualPrompterLicensingViewModel? viewModel)
  {
    // Unsubscribing first keeps at most one handler attached; without it a reload or a swapped
    // view-model would leave the old instance calling back into this control.
    if (this._observedViewModel is not null)
      this._observedViewModel.PropertyChanged -= this.OnViewModelPropertyChanged;

    this._observedViewModel = viewModel;
    // Seeding the shown state from the new view-model means a control loaded while already
    // checking does not replay the cut-in on its next change. No view-model counts as hidden.
    this._shownState = viewModel?.PaywallState ?? PrompterPaywallState.Hidden;

    if (viewModel is not null)
      viewModel.PropertyChanged += this.OnViewModelPropertyChanged;
  }

  /// <summary>
  ///   Starts the checking cut-in when the sticker goes from hidden to checking, and stops it once
  ///   the state leaves checking.
  /// </summary>
  private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (e.PropertyName is not nameof(VirtualPrompterLicensingViewModel.PaywallState)
        || this._observedViewModel is null)
      return;

    // The state is read from the view-model rather than the event args, which carry only the
    // property name; sender is ignored because only the observed instance is subscribed.
    PrompterPaywallState state = this._observedViewModel.PaywallState;
    var cutIn = (Microsoft.UI.Xaml.Media.Animation.Storyboard)this.Resources["CheckingCutInStoryboard"];

    // The cut-in runs only on the step from hidden to checking, so a retry from another visible
    // state does not fade the column out and back in. Leaving checking stops the storyboard, which
    // drops the animated opacity back to the column's own value.
    if (state is PrompterPaywallState.Checking && this._shownState is PrompterPaywallState.Hidden)
      cutIn.Begin();
    else if (state is not PrompterPaywallState.Checking)
      cutIn.Stop();

    // Every observed change updates the shown state, so the next transition is judged against the
    // state last seen here.
    this._shownState = state;
  }
}
