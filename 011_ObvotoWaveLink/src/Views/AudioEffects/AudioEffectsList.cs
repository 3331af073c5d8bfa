/*
 * A WinUI user control's code-behind that shows a view model's audio effects as a list. Users can
 * add effects from a rebuilt menu flyout, paste copied effects, reorder by drag and drop, and open
 * per-effect context menus. Dependency properties carry toggle states and values from the host,
 * and two static helpers combine them into visibility and enabled state. List selection is copied
 * into the view model on every change. A latency-warning behavior is attached to the voice focus
 * toggle switch whenever the view model is set while the control is visible, and the switch's
 * behaviors are cleared before each attach and when the control collapses.
 */
using System.Linq;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.Views.AudioEffects;
public sealed partial class AudioEffectsList
{
    /// <summary>
    /// Setting this runs OnAudioEffectListViewModelChanged, which rebuilds the voice focus
    /// behavior. While it is null, the flyout, paste, selection and add paths all return early
    /// without doing anything.
    /// </summary>
    public Obvoto.WaveLink.ViewModels.AudioEffectListViewModel? AudioEffectListViewModel { get => (Obvoto.WaveLink.ViewModels.AudioEffectListViewModel?)GetValue(AudioEffectsListViewModelProperty); set => SetValue(AudioEffectsListViewModelProperty, value); }
    /// <summary>
    /// The registered name matches the CLR property name above, which bindings resolve by name. The
    /// change callback is what ties the view model to the toggle behavior.
    /// </summary>
    public static Microsoft.UI.Xaml.DependencyProperty AudioEffectsListViewModelProperty = Microsoft.UI.Xaml.DependencyProperty.Register("AudioEffectListViewModel", typeof(Obvoto.WaveLink.ViewModels.AudioEffectListViewModel), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(null, new Microsoft.UI.Xaml.PropertyChangedCallback(OnAudioEffectListViewModelChanged)));
    /// <summary>
    /// The voice focus and channel boost values are stored here only for the markup to bind; no
    /// code in this class reads them.
    /// </summary>
    public bool IsVoiceFocusOn { get => (bool)GetValue(IsVoiceFocusOnProperty); set => SetValue(IsVoiceFocusOnProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty IsVoiceFocusOnProperty = Microsoft.UI.Xaml.DependencyProperty.Register("IsVoiceFocusOn", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(false));
    public double VoiceFocusValue { get => (double)GetValue(VoiceFocusValueProperty); set => SetValue(VoiceFocusValueProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty VoiceFocusValueProperty = Microsoft.UI.Xaml.DependencyProperty.Register("VoiceFocusValue", typeof(double), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(0d));
    public bool ShowVoiceFocus { get => (bool)GetValue(ShowVoiceFocusProperty); set => SetValue(ShowVoiceFocusProperty, value); }
    /// <summary>
    /// This defaults to true, unlike ShowChannelBoost, which defaults to false.
    /// </summary>
    public static readonly Microsoft.UI.Xaml.DependencyProperty ShowVoiceFocusProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ShowVoiceFocus", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(true));

    public bool IsChannelBoostOn { get => (bool)GetValue(IsChannelBoostOnProperty); set => SetValue(IsChannelBoostOnProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty IsChannelBoostOnProperty = Microsoft.UI.Xaml.DependencyProperty.Register("IsChannelBoostOn", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(false));
    public double ChannelBoostDecibelValue { get => (double)GetValue(ChannelBoostDecibelValueProperty); set => SetValue(ChannelBoostDecibelValueProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty ChannelBoostDecibelValueProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ChannelBoostDecibelValue", typeof(double), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(0d));
    public bool ShowChannelBoost { get => (bool)GetValue(ShowChannelBoostProperty); set => SetValue(ShowChannelBoostProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty ShowChannelBoostProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ShowChannelBoost", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(false));
    public bool IsInputAvailable { get => (bool)GetValue(IsInputAvailableProperty); set => SetValue(IsInputAvailableProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty IsInputAvailableProperty = Microsoft.UI.Xaml.DependencyProperty.Register("IsInputAvailable", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(true));
    public bool ShowPluginChain { get => (bool)GetValue(ShowPluginChainProperty); set => SetValue(ShowPluginChainProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty ShowPluginChainProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ShowPluginChain", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(true));

    /// <summary>
    /// The result is Visible only when both flags are true. For example, (true, false) gives
    /// Collapsed, so an empty chain stays hidden even when the host asks to show it.
    /// </summary>
    public static Microsoft.UI.Xaml.Visibility GetPluginChainVisibility(bool showPluginChain, bool hasContent)
    {
        return showPluginChain && hasContent ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    public bool ShowAddEffectButton { get => (bool)GetValue(ShowAddEffectButtonProperty); set => SetValue(ShowAddEffectButtonProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty ShowAddEffectButtonProperty = Microsoft.UI.Xaml.DependencyProperty.Register("ShowAddEffectButton", typeof(bool), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(true));
    /// <summary>
    /// Any non-empty reason disables adding through GetAddEffectEnabled. With null or an empty
    /// string, the decision rests on IsInputAvailable alone.
    /// </summary>
    public string? AddEffectUnavailableReason { get => (string?)GetValue(AddEffectUnavailableReasonProperty); set => SetValue(AddEffectUnavailableReasonProperty, value); }
    public static readonly Microsoft.UI.Xaml.DependencyProperty AddEffectUnavailableReasonProperty = Microsoft.UI.Xaml.DependencyProperty.Register(nameof(AddEffectUnavailableReason), typeof(string), typeof(Obvoto.WaveLink.Views.AudioEffects.AudioEffectsList), new Microsoft.UI.Xaml.PropertyMetadata(null));

    /// <summary>
    /// Examples: (true, null) gives true, (true, "x") gives false, and (false, null) gives false.
    /// </summary>
    public static bool GetAddEffectEnabled(bool isInputAvailable, string? addEffectUnavailableReason)
    {
        return isInputAvailable && string.IsNullOrEmpty(addEffectUnavailableReason);
    }

    /// <summary>
    /// This single command is handed to every vendor tree built by PopulateAddEffectMenuFlyout, so
    /// each menu entry runs AddAudioEffectAndBringIntoView with its own model.
    /// </summary>
    private readonly CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<Obvoto.WaveLink.DataTypes.AudioEffectModel> _addAudioEffectCommand;

    public AudioEffectsList()
    {
        // The field is assigned before InitializeComponent, so it is already set before any
        // markup-driven code runs.
        _addAudioEffectCommand = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand<Obvoto.WaveLink.DataTypes.AudioEffectModel>(AddAudioEffectAndBringIntoView);
        InitializeComponent();
        // Only collapsing acts on this callback. Becoming visible again does not re-add the
        // behavior; only a new view model assignment does.
        RegisterPropertyChangedCallback(Microsoft.UI.Xaml.UIElement.VisibilityProperty, OnVisibilityChanged);
    }

    public void AddAudioEffectButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
      // The items are rebuilt on every click, so clipboard contents and available effects are
      // current each time the flyout opens.
      PopulateAddEffectMenuFlyout(AddAudioEffectButtonMenuFlyout);
    }

    /// <summary>
    /// Populates the given MenuFlyout with plugins and groups. Can be reused for multiple MenuFlyouts.
    /// </summary>
    public void PopulateAddEffectMenuFlyout(Microsoft.UI.Xaml.Controls.MenuFlyout menuFlyout)
    {
      // With no view model, the flyout keeps whatever items it had from an earlier call.
      if (AudioEffectListViewModel is null)
      {
        return;
      }

      var audioEffectTreeNode = AudioEffectListViewModel.BuildAudioEffectTreeNode();

      // The same flyout can be reused across calls. Without clearing, entries from earlier
      // openings would pile up.
      menuFlyout.Items.Clear();

      // The paste entry and its separator go first, and only when the clipboard holds effects.
      if (AudioEffectListViewModel.CanPaste)
      {
        int count = AudioEffectListViewModel.ClipboardItemCount;
        // A count above one picks the plural text (for example, 3 gives the plural form); one or
        // less picks the singular form. The count is formatted into either text.
        string pasteText = count > 1
          ? Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted("MixingTable_PasteEffectsFromClipboardButtonText", count)
          : Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted("MixingTable_PasteEffectFromClipboardButtonText", count);

        menuFlyout.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutItem
        {
          Text = pasteText,
          Command = AudioEffectListViewModel.PasteAudioEffectsCommand,
          Icon = new Microsoft.UI.Xaml.Controls.FontIcon
          {
            Glyph = "\uEEF9",
            Style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources["ObvotoFontIconM"]
          }
        });
        menuFlyout.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());
      }

      // With no vendors, a single disabled placeholder item is added so the flyout is never empty.
      if (audioEffectTreeNode.Vendors.Any())
      {
        // Entries created here execute _addAudioEffectCommand with their effect model.
        audioEffectTreeNode.CreateVendorTree(menuFlyout, _addAudioEffectCommand);
      }
      else
      {
        menuFlyout.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutItem
        {
          Text = Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("ObvotoDevicePage_Effects_NoneAvailable"),
          IsEnabled = false
        });
      }
    }

    /// have to track index for drag and drop; bug on microsoft: https://github.com/microsoft/microsoft-ui-xaml/issues/3448
    private void AudioEffectListView_DragItemsCompleted(Microsoft.UI.Xaml.Controls.ListViewBase sender, Microsoft.UI.Xaml.Controls.DragItemsCompletedEventArgs args)
    {
      // Every dragged item is moved in the order of its position after the drop, front to back
      // and then back to front, because one pass alone can leave one of several dragged items out
      // of place; an item already in place is skipped. With none the handler does nothing. The
      // new index is read from the items collection after the drop, because the drag event
      // arguments do not carry the target position.
      var draggedItems = args.Items.OrderBy(i => sender.Items.IndexOf(i)).ToList();
      foreach (var item in draggedItems.Concat(Enumerable.Reverse(draggedItems)))
      {
        if (item is null)
        {
          continue;
        }

        var index = sender.Items.IndexOf(item);
        // Dragged items that are not effect view models are skipped.
        if (AudioEffectListViewModel is not null && item is Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel audioEffectViewModel)
        {
          AudioEffectListViewModel.ChangePositionOfAudioEffect(audioEffectViewModel, index);
        }
      }
    }

    /// <summary>
    /// Shows the paste context menu at the given position. Returns true if shown.
    /// </summary>
    public bool ShowPasteContextMenu(Microsoft.UI.Xaml.FrameworkElement target, System.Nullable<Windows.Foundation.Point> position = null)
    {
      // The method returns false without showing anything when there is no target, no view model,
      // or nothing to paste. Callers use that result to decide whether the event is handled.
      if (target is null || AudioEffectListViewModel is null || !AudioEffectListViewModel.CanPaste)
      {
        return false;
      }

      // A new flyout is built per call here, unlike the add button's flyout, which is cleared and
      // refilled.
      var menuFlyout = new Microsoft.UI.Xaml.Controls.MenuFlyout();
      int count = AudioEffectListViewModel.ClipboardItemCount;
      string pasteText = count > 1
        ? Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted("MixingTable_PasteEffectsFromClipboardButtonText", count)
        : Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted("MixingTable_PasteEffectFromClipboardButtonText", count);

      menuFlyout.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutItem
      {
        Text = pasteText,
        Command = AudioEffectListViewModel.PasteAudioEffectsCommand,
        Icon = new Microsoft.UI.Xaml.Controls.FontIcon
        {
          Glyph = "\uEEF9",
          Style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources["ObvotoFontIconM"]
        }
      });

      // With a position, the menu opens at that point relative to target. When no pointer position
      // is known, it uses the flyout's default placement.
      if (position.HasValue)
      {
        menuFlyout.ShowAt(target, new Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions
        {
          Position = position.Value
        });
      }
      else
      {
        menuFlyout.ShowAt(target);
      }

      return true;
    }

    /// <summary>
    /// Shows the paste context menu when right clicking on empty ListView space.
    /// Does nothing when the user right clicks on an item (item-specific context menus handled elsewhere).
    /// </summary>
    private void Grid_ContextRequested(Microsoft.UI.Xaml.UIElement sender, Microsoft.UI.Xaml.Input.ContextRequestedEventArgs args)
    {
      // The walk goes up the visual tree from the clicked element. Any ListViewItem ancestor means
      // the click landed on an effect, which AudioEffectListView_ContextRequested handles instead.
      var parent = args.OriginalSource as Microsoft.UI.Xaml.DependencyObject;
      while (parent is not null)
      {
        if (parent is Microsoft.UI.Xaml.Controls.ListViewItem)
        {
          return;
        }

        parent = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(parent);
      }

      if (sender is not Microsoft.UI.Xaml.FrameworkElement element)
      {
        return;
      }

      System.Nullable<Windows.Foundation.Point> relativePosition = null;
      // The position is taken relative to sender, the same element passed as the menu target
      // below.
      if (args.TryGetPosition(sender, out Windows.Foundation.Point point))
      {
        relativePosition = point;
      }

      if (ShowPasteContextMenu(element, relativePosition))
      {
        // Handled is set only when a menu actually opened, so otherwise the request keeps routing.
        args.Handled = true;
      }
    }

    /// <summary>
    /// Selects the right clicked ListView item if needed and shows the context menu of its effect control.
    /// </summary>
    private void AudioEffectListView_ContextRequested(Microsoft.UI.Xaml.UIElement sender, Microsoft.UI.Xaml.Input.ContextRequestedEventArgs args)
    {
      // The walk stops at the nearest ListViewItem ancestor. If none is found, parent ends as
      // null, nothing is shown, and the event stays unhandled.
      var parent = args.OriginalSource as Microsoft.UI.Xaml.DependencyObject;
      while (parent is not null && parent is not Microsoft.UI.Xaml.Controls.ListViewItem)
      {
        parent = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(parent);
      }

      var listViewItem = parent as Microsoft.UI.Xaml.Controls.ListViewItem;
      if (listViewItem is not null)
      {
        var item = AudioEffectListView.ItemFromContainer(listViewItem);
        // The selection changes only when the clicked item is not already selected. A
        // multi-selection therefore survives a right-click on one of its members, while a
        // right-click on an unselected item makes it the sole selection.
        if (item is not null && !AudioEffectListView.SelectedItems.Contains(item))
        {
          AudioEffectListView.SelectedItem = item;
        }

        // This searches the item's visual subtree for the effect control. If none is found, no
        // menu opens and the event stays unhandled.
        var audioEffectControl = listViewItem.FindDescendant<Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl>();

        System.Nullable<Windows.Foundation.Point> relativePosition = null;

        // The position is relative to listViewItem, which is also the element the effect control's
        // menu is shown against.
        if (args.TryGetPosition(listViewItem, out Windows.Foundation.Point point))
        {
          relativePosition = point;
        }

        if (audioEffectControl?.ShowContextMenu(listViewItem, relativePosition) == true)
        {
          args.Handled = true;
        }
      }
    }

    private void AudioEffectListView_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
      if (AudioEffectListViewModel is null)
      {
        return;
      }

      // SelectedEffects is replaced with a fresh list on every change, keeping only effect view
      // models. An empty selection yields an empty list, not null.
      AudioEffectListViewModel.SelectedEffects = AudioEffectListView.SelectedItems.OfType<Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel>().ToList();
    }

    private async System.Threading.Tasks.Task AddAudioEffectAndBringIntoView(Obvoto.WaveLink.DataTypes.AudioEffectModel? audioEffectModel)
    {
      // The main window supplies the centre point where the new effect's settings open. Without
      // it, or without a model or view model, nothing is added.
      var window = App.Current.MainWindow;
      if (audioEffectModel is not null && AudioEffectListViewModel is not null && window is not null)
      {
        // After the await, the list scrolls to whatever item is last.
        var audioEffectAdded = await AudioEffectListViewModel.AddAudioEffect(audioEffectModel);
        AudioEffectListView.ScrollIntoView(AudioEffectListView.Items.Last());
        // If the add returned null, no settings open. Otherwise the effect's settings command runs
        // with the window's DPI-scaled centre.
        audioEffectAdded?.SettingsCommand.Execute(window.CenterPositionDpiScaled);
      }
    }

    /// <summary>
    /// Dependency property callbacks are static, so the instance is recovered from d before
    /// rebuilding the behavior.
    /// </summary>
    private static void OnAudioEffectListViewModelChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
    {
      AudioEffectsList control = (AudioEffectsList)d;
      control.SetVoiceFocusToggleBehavior();
    }

    private void SetVoiceFocusToggleBehavior()
    {
      // Clearing first keeps repeated view model changes from stacking behaviors. It also leaves
      // the switch bare when the view model becomes null or the control is not visible.
      ClearVoiceFocusToggleBehavior();
      if (Visibility == Microsoft.UI.Xaml.Visibility.Visible && AudioEffectListViewModel != null)
      {
        var localizationManager = App.Current.Services.GetRequiredService<Obvoto.BaseClasses.WinUI.Localization.ILocalizationManager>();
        // The behavior is built with the IsVoiceFocusOn trigger as its only trigger. The helper
        // argument is null when the view model has no device view model.
        var behavior = new Obvoto.WaveLink.Views.Resources.Behaviors.ToggleSwitchSelfMonitoringLatencyWarningBehavior(TeachingTip, AudioEffectListViewModel.ObvotoDeviceViewModel?.ShouldShowSelfMonitoringLatencyWarningHelper, new Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningTrigger[] { Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningTrigger.IsVoiceFocusOn }, localizationManager, null);
        // The behavior is attached to the toggle switch inside VoiceFocusControl, the same
        // collection ClearVoiceFocusToggleBehavior empties.
        Microsoft.Xaml.Interactivity.Interaction.GetBehaviors(VoiceFocusControl.ToggleSwitch).Add(behavior);
      }
    }

    private static void OnVisibilityChanged(Microsoft.UI.Xaml.DependencyObject sender, Microsoft.UI.Xaml.DependencyProperty dp)
    {
      AudioEffectsList control = (AudioEffectsList)sender;
      // Only Collapsed triggers removal; switching back to Visible leaves the switch without a
      // behavior until the view model is set again.
      if (control.Visibility == Microsoft.UI.Xaml.Visibility.Collapsed)
      {
        control.ClearVoiceFocusToggleBehavior();
      }
    }

    private void ClearVoiceFocusToggleBehavior()
    {
      // Clear removes every behavior on that switch, not only the one this class adds.
      Microsoft.Xaml.Interactivity.Interaction.GetBehaviors(VoiceFocusControl.ToggleSwitch).Clear();
    }
}
