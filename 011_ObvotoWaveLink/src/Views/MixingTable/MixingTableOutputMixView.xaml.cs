/*
 * Shows one output mix row of the mixing table as a WinUI user control, turning an
 * IOutputMixSettingsViewModel plus local hover, keyboard focus and picker flags into named visual
 * states. Setting the ViewModel dependency property moves the PropertyChanged subscription from
 * the old view model to the new one, and Loaded and Unloaded repeat that pairing together with
 * compiled bindings and theme tracking. Every relevant change ends in UpdateControlStates or
 * UpdateMuteState, which choose the visual state names. The edit command opens a dialog that
 * shares this row's view model and delete command. The WaveCast toggle either removes the output
 * or opens a channel picker flyout.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.BaseClasses.WinUI.Localization;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using Obvoto.WaveLink.Views.WaveCast;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.Helpers;
using Obvoto.BaseClasses.WinUI.Extensions;

namespace Obvoto.WaveLink.Views.MixingTable;

public sealed partial class MixingTableOutputMixView : UserControl
{
  /// <summary>
  /// The change callback runs on every assignment, including from a binding, and moves the event
  /// subscription to the new view model.
  /// </summary>
  public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(IOutputMixSettingsViewModel), typeof(MixingTableOutputMixView), new PropertyMetadata(null, MixingTableOutputMixViewModelChanged));

  public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register(nameof(DeleteCommand), typeof(ICommand), typeof(MixingTableOutputMixView), null);

  private bool _isContainerHover;
  private bool _isContainerFocus;
  /// <summary>
  /// A single flag shared across view models, so Loaded and the property callback cannot both
  /// attach the handler to the same view model.
  /// </summary>
  private bool _isSubscribedToViewModelEvents;
  /// <summary>
  /// Theme that was active when visual states were last applied. It is null until the first Loaded
  /// and lets a reload detect a theme change that happened while the control was unloaded.
  /// </summary>
  private ElementTheme? _visualStateTheme;
  /// <summary>
  /// Keeps the WaveCast button shown while its picker flyout is open, even after the pointer leaves
  /// the row.
  /// </summary>
  private bool _isWaveCastPickerOpen;
  public IAsyncRelayCommand OnOutputMixEditClickCommand { get; private set; }

  public IOutputMixSettingsViewModel ViewModel
  {
    get => (IOutputMixSettingsViewModel)GetValue(ViewModelProperty);
    set => SetValue(ViewModelProperty, value);
  }

  public ICommand DeleteCommand
  {
    get => (ICommand)GetValue(DeleteCommandProperty);
    set => SetValue(DeleteCommandProperty, value);
  }

  public MixingTableOutputMixView()
  {
    InitializeComponent();
    OnOutputMixEditClickCommand = new AsyncRelayCommand(OpenChannelEditAsync);
  }

  /// <summary>
  /// The old view model is released before the new one is attached. Because the subscription flag
  /// is shared, the reverse order would make SubscribeToViewModelEvents return early while the flag
  /// is still true.
  /// </summary>
  private static void MixingTableOutputMixViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
  {
    var control = (MixingTableOutputMixView)d;

    if (e.OldValue is IOutputMixSettingsViewModel oldViewModel)
    {
      control.UnsubscribeFromViewModelEvents(oldViewModel);
    }

    if (e.NewValue is IOutputMixSettingsViewModel newViewModel)
    {
      control.SubscribeToViewModelEvents(newViewModel);
    }
  }

  private void MixingTableOutputMixViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    // Only these property names trigger a refresh; all other notifications are ignored.
    if (e.PropertyName is nameof(IOutputMixSettingsViewModel.HasWaveCastOutput) or nameof(IOutputMixSettingsViewModel.IsWaveCastLicensed))
    {
      UpdateControlStates();
    }
    else if (e.PropertyName is nameof(IOutputMixSettingsViewModel.IsEffectivelyMuted))
    {
      UpdateMuteState();
    }
  }

  private async Task OpenChannelEditAsync()
  {
    var window = ApplicationBase.Current.MainWindow;

    if (ViewModel is null || window is null) return;

    // The dialog receives this row's view model and delete command, and Initialize runs only after
    // both are set.
    await ApplicationBase.Current.Services.GetRequiredService<IDialogService>().ShowDialogAsync<MixingTableOutputMixDialog>(window, d =>
    {
      d.ViewModel = ViewModel;
      d.DeleteCommand = DeleteCommand;
      d.Initialize();
    }, DialogBehaviors.None);
  }

  private string ToOutputLabel(int outputCount)
  {
    // For example, 0 gives an empty label, 1 gives the single-output text, and 3 gives the
    // multiple-output text formatted with 3.
    return outputCount switch
    {
      0 => string.Empty,
      1 => LocalizedString.Get("MixingTable_Outputs_Single"),
      _ => LocalizedString.GetFormatted("MixingTable_Outputs_Multiple", outputCount)
    };
  }

  private Visibility GetOutputCountVisibility(bool isMuted, int outputCount)
  {
    // Muting hides the count regardless of its value, and a count of zero or below also hides it.
    return (isMuted || outputCount <= 0) ? Visibility.Collapsed : Visibility.Visible;
  }

  private Visibility GetMutedLabelVisibility(bool isMuted)
  {
    return isMuted ? Visibility.Visible : Visibility.Collapsed;
  }

  private Visibility GetInfoIconVisibility(bool isMuted, string mutedOrPresentText)
  {
    return (isMuted || string.IsNullOrEmpty(mutedOrPresentText)) ? Visibility.Collapsed : Visibility.Visible;
  }

  private void WaveCastOutputButton_Click(object sender, RoutedEventArgs e)
  {
    var viewModel = ViewModel;

    if (viewModel is null) return;

    // Resets the toggle to the view model's value, so the button's own click toggling does not
    // decide what it shows.
    if (sender is ToggleButton button)
    {
      button.IsChecked = viewModel.HasWaveCastOutput;
    }

    if (viewModel.HasWaveCastOutput)
    {
      viewModel.RemoveWaveCastOutputCommand.Execute(null);
      UpdateControlStates();
    }
    else if (viewModel.CanAddWaveCastOutputNow && viewModel is IWaveCastSendSource source)
    {
      ShowWaveCastChannelPicker(source, (FrameworkElement)sender);
    }
  }

  private void ShowWaveCastChannelPicker(IWaveCastSendSource source, FrameworkElement anchor)
  {
    var flyout = new WaveCastChannelPickerFlyout
    {
      Items = source.GetWaveCastChannelPickerItems(),
      CanAddEmptyChannel = source.CanSendToNewWaveCastChannel,
      PickCommand = new RelayCommand<string>(channelId =>
      {
        source.SendToWaveCastChannel(channelId);
        UpdateControlStates();
      })
    };

    // Opened and Closed keep the picker flag in step with the flyout so the button's visibility
    // follows it.
    flyout.Opened += (_, _) =>
    {
      _isWaveCastPickerOpen = true;
      UpdateControlStates();
    };
    flyout.Closed += (_, _) =>
    {
      _isWaveCastPickerOpen = false;
      UpdateControlStates();
    };

    flyout.ShowAt(anchor);
  }

  private void OnContainerPointerEntered(object sender, PointerRoutedEventArgs e)
  {
    _isContainerHover = true;

    // The edit button accepts hits only while the pointer is over the row.
    EditIconButton.IsHitTestVisible = true;
    UpdateControlStates();
  }

  private void OnContainerPointerExited(object sender, PointerRoutedEventArgs e)
  {
    _isContainerHover = false;
    EditIconButton.IsHitTestVisible = false;
    UpdateControlStates();
    ProtectedCursor = default;
  }

  private void DragHandleIcon_PointerEntered(object sender, PointerRoutedEventArgs e) => ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeAll);

  private void DragHandleIcon_PointerExited(object sender, PointerRoutedEventArgs e) => ProtectedCursor = null;

  private void DragHandleIcon_PointerPressed(object sender, PointerRoutedEventArgs e) => ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeAll);

  private void DragHandleIcon_PointerReleased(object sender, PointerRoutedEventArgs e) => ProtectedCursor = null;

  private void OnContainerGotFocus(object sender, RoutedEventArgs e)
  {
    var originalSource = (UIElement)e.OriginalSource;

    // Focus only counts when HasKeyboardFocus reports it for the element that actually received
    // focus.
    _isContainerFocus = originalSource.HasKeyboardFocus();
    UpdateControlStates();
  }

  private void OnContainerLostFocus(object sender, RoutedEventArgs e)
  {
    _isContainerFocus = false;
    UpdateControlStates();
  }

  private void OnThemeChanged(FrameworkElement sender, object args)
  {
    _visualStateTheme = ActualTheme;

    // Resets the edit group to Edit_Default without animation, then the two update methods reapply
    // the current states.
    VisualStateManager.GoToState(this, "Edit_Default", false);
    UpdateControlStates();
    UpdateMuteState();
  }

  private void UpdateMuteState()
  {
    // The ?? operator binds tighter than ?:, so a null view model is treated as unmuted.
    var muteState = ViewModel?.IsEffectivelyMuted ?? false ? "MuteState_Muted" : "MuteState_Unmuted";

    VisualStateManager.GoToState(this, muteState, true);
  }

  private void UpdateControlStates()
  {
    var editButtonVisualState = _isContainerHover || _isContainerFocus ? "Edit_PointerOver" : "Edit_Normal";

    VisualStateManager.GoToState(this, editButtonVisualState, true);

    var isWaveCastActive = ViewModel?.HasWaveCastOutput ?? false;
    // Example: with no hover, no focus and HasWaveCastOutput true, isVisible is true. The button
    // still also needs the feature enabled and the view model licensed.
    var isVisible = isWaveCastActive || _isContainerHover || _isContainerFocus;
    isVisible |= _isWaveCastPickerOpen;

    var waveCastButtonVisualState = WaveCastFeature.IsEnabled && ViewModel?.IsWaveCastLicensed == true && isVisible ? "WaveCastButton_PointerOver" : "WaveCastButton_Normal";

    VisualStateManager.GoToState(this, waveCastButtonVisualState, true);
  }

  private void SubscribeToViewModelEvents(IOutputMixSettingsViewModel viewModel)
  {
    // A null view model or an existing subscription makes this a no-op.
    if (viewModel is null || _isSubscribedToViewModelEvents) return;

    _isSubscribedToViewModelEvents = true;
    viewModel.PropertyChanged += MixingTableOutputMixViewModel_PropertyChanged;
    // Applies states immediately for the new view model rather than waiting for a property change.
    UpdateControlStates();
    UpdateMuteState();
  }

  private void UnsubscribeFromViewModelEvents(IOutputMixSettingsViewModel viewModel)
  {
    if (viewModel is null || !_isSubscribedToViewModelEvents) return;

    _isSubscribedToViewModelEvents = false;
    viewModel.PropertyChanged -= MixingTableOutputMixViewModel_PropertyChanged;
  }

  private void UserControl_Loaded(object sender, RoutedEventArgs e)
  {
    // Restarts the x:Bind bindings that Unloaded stopped tracking.
    Bindings.Initialize();
    SubscribeToViewModelEvents(ViewModel);

    ActualThemeChanged += OnThemeChanged;

    // Reapplies states only when the theme changed while the control was unloaded; on the first
    // load _visualStateTheme is null and this is skipped.
    if (_visualStateTheme is { } theme && theme != ActualTheme)
    {
      OnThemeChanged(this, EventArgs.Empty);
    }

    _visualStateTheme = ActualTheme;
  }

  private void UserControl_Unloaded(object sender, RoutedEventArgs e)
  {
    Bindings.StopTracking();
    // Pairs with the subscription made in Loaded so the view model does not keep calling this
    // control after it leaves the tree.
    UnsubscribeFromViewModelEvents(ViewModel);

    ActualThemeChanged -= OnThemeChanged;
  }

  private string GetEditTooltipText(string name) => LocalizedString.GetFormatted("MixingTable_EditMixButtonText", name);

  private string GetWaveCastOutputTooltipText(bool hasWaveCastOutput, bool canAddWaveCastOutputNow)
  {
    // The checks are ordered: an active output wins, then the not-available text, then the default
    // label.
    if (hasWaveCastOutput)
      return LocalizedString.Get("MixingTable_WaveCastOutput_Active");

    if (!canAddWaveCastOutputNow)
      return LocalizedString.Get("MixingTable_WaveCastOutput_NotConnected");

    return LocalizedString.Get("MixingTable_Header_MixSettings_WaveCastOutput");
  }

  private bool IsWaveCastButtonEnabled(bool hasWaveCastOutput, bool canAddWaveCastOutputNow)
  {
    // The button stays enabled whenever either removing or adding an output is possible.
    return hasWaveCastOutput || canAddWaveCastOutputNow;
  }
}
