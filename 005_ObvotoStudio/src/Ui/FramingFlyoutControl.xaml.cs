using System.Threading.Tasks;

using CommunityToolkit.WinUI.Controls;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

using Obvoto.BaseClasses.Core;
using Obvoto.Studio.ViewModels.Settings.Camera;

namespace Obvoto.Studio.Ui;

public sealed partial class FramingFlyoutControl : Microsoft.UI.Xaml.Controls.UserControl
{
  // Public dependency properties
  public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
    nameof(ViewModel), typeof(FrameSettingGroupViewModel), typeof(FramingFlyoutControl), new PropertyMetadata(null));

  // Internal properties
  internal FrameSettingGroupViewModel ViewModel
  {
    get => (FrameSettingGroupViewModel)GetValue(ViewModelProperty);
    set => SetValue(ViewModelProperty, value);
  }

  // Constructors
  public FramingFlyoutControl()
  {
    InitializeComponent();

    Loaded   += OnLoaded;
    Unloaded += OnUnloaded;
  }

  // Methods

  private void OnLoaded(object sender, RoutedEventArgs e)
  {
    // Subscribing on Loaded and removing on Unloaded pairs the handlers, so a flyout that is shown
    // again never gets a second subscription.
    RegionPad.FrameChangeRequested += OnRegionPadFrameChangeRequested;
  }

  private void OnUnloaded(object sender, RoutedEventArgs e)
  {
    RegionPad.FrameChangeRequested -= OnRegionPadFrameChangeRequested;
  }

  private void OnRegionPadFrameChangeRequested(object? sender, FramePtz ptz)
  {
    // Route pan/tilt gesture commits through the view model.
    ViewModel?.FrameGeometryVm?.RequestFrame(ptz);
  }

  // Renaming a preset goes through the view model's RenameSelectedPresetCommand
  // rather than committing the edit inline. Afterwards the editable text is
  // re-synced from the selected item.
  private void OnPresetComboBoxTextSubmitted(ComboBox sender, ComboBoxTextSubmittedEventArgs e)
  {
    // Handled stops the ComboBox from committing the typed text itself; the rename goes only
    // through RenameSelectedPresetCommand.
    e.Handled = true; // keep the ComboBox from committing the edited text itself

    // Fire-and-forget so the event handler returns at once; an exception from the rename is not
    // observed here.
    _ = RenameSelectedPresetAsync(sender, e.Text);
  }

  private async Task RenameSelectedPresetAsync(ComboBox comboBox, string text)
  {
    FramePresetsViewModel? presetsVm = ViewModel?.FramePresetsVm;
    if (presetsVm is null)
    {
      return;
    }

    await presetsVm.RenameSelectedPresetCommand.ExecuteAsync(text);

    // The command may reject or change the name, so the box text is reset to the selected item's
    // DisplayName. With no selection the typed text is left as is.
    if (comboBox.SelectedItem is FramePresetOptionViewModel item)
    {
      comboBox.Text = item.DisplayName;
    }
  }

  private void OnCloseButtonClick(object sender, RoutedEventArgs e)
  {
    if (this.XamlRoot is null)
    {
      return;
    }

    // Locate the flyout popup that owns this control's visual tree and close it.
    foreach (Popup popup in VisualTreeHelper.GetOpenPopupsForXamlRoot(XamlRoot))
    {
      if (popup.Child is null)
      {
        continue;
      }

      // Walks up from this control to the popup's child; only the popup that contains this control
      // is closed, and any other open popups stay open.
      if (IsInSubtreeOf(this, popup.Child))
      {
        popup.IsOpen = false;
        return;
      }
    }
  }

  private static bool IsInSubtreeOf(DependencyObject? node, DependencyObject root)
  {
    DependencyObject? current = node;
    while (current is not null)
    {
      if (ReferenceEquals(current, root))
      {
        return true;
      }

      // Reaching the top of the tree without meeting root ends the loop with null, so the result
      // is false.
      current = VisualTreeHelper.GetParent(current);
    }

    return false;
  }
}
