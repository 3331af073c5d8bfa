/*
 * Code-behind for the soundboard page. It turns clicks, taps, key presses and file drops into
 * calls on a SoundboardViewModel taken from the app's service container, and it maps the current
 * Shift and Ctrl state to a selection mode. ViewModel is assigned in OnNavigatedTo, and its x:Bind
 * bindings are refreshed in OnLoaded. Deleting goes through a loop: the view model raises
 * DeleteConfirmationRequested, the page shows a dialog, and a Primary result calls
 * DeleteSelection. Dropped files are turned into paths and handed to the import launcher dialog.
 * Some work is queued on the DispatcherQueue so it runs after the current UI event has finished.
 */
using System;
using System.IO.Abstractions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Collections;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Services.StreamDeck;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.Storage.Pickers;
using Windows.ApplicationModel.DataTransfer;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageSoundboard: Page
{
  private bool _recordingHotkey;
  /// <summary>
  /// Every set also copies the value into SoundboardHotkeyManager.IsSuppressed. OnNavigatedFrom and
  /// OnUnloaded both reset it to false, so the suppression does not outlast the page.
  /// </summary>
  private bool IsRecordingHotkey
  {
    get => _recordingHotkey;
    set
    {
      _recordingHotkey = value;
      App.Current.Services.GetRequiredService<SoundboardHotkeyManager>().IsSuppressed = value;
    }
  }

  /// <summary>
  /// Set in OnChannelOptionClick when the intro flyout picks the AddNew option. It is read and
  /// cleared once in OnIntroChannelFlyoutClosed.
  /// </summary>
  private bool _focusChannelNameOnFlyoutClosed;
  private readonly ILogger<NavigationPageSoundboard> _log;
  private ISoundboardStreamDeckExporter _streamDeckExporter;
  private SoundPadViewModel _draggedPad;
  private System.Collections.Generic.IReadOnlyList<SoundPadViewModel> _draggedPads;
  private SoundboardSectionViewModel _draggedSection;
  /// <summary>
  /// Custom data format ids for pad and category drag payloads.
  /// </summary>
  private const string PadsDragFormat = "WaveLink.SoundboardPads";
  private const string CategoryDragFormat = "WaveLink.SoundboardCategory";
  private readonly PointerDragStarter _padDragStarter;

  public SoundboardViewModel ViewModel { get; private set; }

  public NavigationPageSoundboard()
  {
    InitializeComponent();

    _log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<NavigationPageSoundboard>();
    // If a pad drag fails to start, the failure is logged and EndDrag resets the drag state.
    _padDragStarter = new PointerDragStarter(ex =>
    {
      _log?.LogWarning(ex, "Soundboard: Failed to start a pad drag");
      EndDrag();
    });
  }

  protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
  {
    ViewModel = App.Current.Services.GetRequiredService<SoundboardViewModel>();
    // The ??= resolves the exporter once per page instance, while ViewModel is resolved again on
    // every navigation.
    _streamDeckExporter ??= App.Current.Services.GetRequiredService<ISoundboardStreamDeckExporter>();
    base.OnNavigatedTo(e);
  }

  protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
  {
    ViewModel?.ClearSelection();
    IsRecordingHotkey = false;
    base.OnNavigatedFrom(e);
  }

  private void OnLoaded(object sender, RoutedEventArgs e)
  {
    // Pushes the ViewModel assigned in OnNavigatedTo into the compiled bindings.
    Bindings.Update();
    // Removing the handler before adding it keeps a repeated Loaded event from subscribing twice.
    ViewModel.DeleteConfirmationRequested -= OnDeleteConfirmationRequested;
    ViewModel.DeleteConfirmationRequested += OnDeleteConfirmationRequested;
    ViewModel.RefreshMissingFiles();
  }

  private void OnUnloaded(object sender, RoutedEventArgs e)
  {
    ViewModel.DeleteConfirmationRequested -= OnDeleteConfirmationRequested;
    EndDrag();
    IsRecordingHotkey = false;
    // Pairs with Bindings.Update in OnLoaded.
    Bindings.StopTracking();
  }

  private void OnPadTileClick(object sender, RoutedEventArgs e)
  {
    if (sender is not Button { CommandParameter: SoundPadViewModel pad })
    {
      return;
    }

    var modifier = CurrentSelectionModifier();
    ViewModel.SelectPad(pad, modifier);
    // A plain click both selects and plays the pad. With Shift or Ctrl held, the click only
    // changes the selection. A pad whose file is missing is selected but never triggered.
    if (modifier == SoundboardSelectionModifier.None && !pad.IsFileMissing)
    {
      ViewModel.TriggerPadCommand.Execute(pad);
    }
  }

  private void OnPadLabelClick(object sender, RoutedEventArgs e)
  {
    if (sender is Button { CommandParameter: SoundPadViewModel pad })
    {
      ViewModel.SelectPad(pad, CurrentSelectionModifier());
    }
  }

  private void OnEditPadClick(object sender, RoutedEventArgs e)
  {
    if (sender is Button { CommandParameter: SoundPadViewModel pad })
    {
      ViewModel.SelectPad(pad, SoundboardSelectionModifier.None);
    }
  }

  private void OnPadActionsGotFocus(object sender, RoutedEventArgs e)
  {
    var pad = GetPadFrom(sender);
    if (pad == null)
    {
      return;
    }

    var focused = e.OriginalSource as Control;
    // Only keyboard focus sets IsActionFocused. A control focused by pointer or programmatically
    // leaves it false, and a source that is not a Control also gives false.
    pad.IsActionFocused = focused != null && focused.FocusState == FocusState.Keyboard;
  }

  private void OnPadActionsLostFocus(object sender, RoutedEventArgs e)
  {
    var pad = GetPadFrom(sender);
    if (pad != null)
    {
      pad.IsActionFocused = false;
    }
  }

  private static SoundboardSelectionModifier CurrentSelectionModifier()
  {
    var shift = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);
    var ctrl = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
    // Shift+Ctrl gives AddRange, Shift alone gives Range, Ctrl alone gives Toggle, and no modifier
    // gives None.
    return shift switch
    {
      true when ctrl => SoundboardSelectionModifier.AddRange,
      true => SoundboardSelectionModifier.Range,
      _ when ctrl => SoundboardSelectionModifier.Toggle,
      _ => SoundboardSelectionModifier.None
    };
  }

  private void OnNewCategoryClick(object sender, RoutedEventArgs e)
  {
    ViewModel.AddCategory(LocalizedString.Get("Soundboard_Category_DefaultName"));
  }

  private void OnSectionToggleClick(object sender, RoutedEventArgs e)
  {
    if (sender is Button { CommandParameter: SoundboardSectionViewModel section })
    {
      ViewModel.ToggleCollapsed(section);
    }
  }

  private void OnSectionShuffleClick(object sender, RoutedEventArgs e)
  {
    if (sender is Button { CommandParameter: SoundboardSectionViewModel section })
    {
      ViewModel.PlayRandom(section);
    }
  }

  private void OnSectionNameDoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is not { } section)
    {
      return;
    }

    ViewModel.BeginRename(section);
    // Marked handled so the double tap does not travel further up the tree.
    e.Handled = true;
  }

  private void OnRenameBoxLoaded(object sender, RoutedEventArgs e)
  {
    if (sender is TextBox textBox)
    {
      // The whole name is selected, so the first keystroke replaces it.
      textBox.Focus(FocusState.Programmatic);
      textBox.SelectAll();
    }
  }

  private void OnRenameBoxKeyDown(object sender, KeyRoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is not { } section)
    {
      return;
    }

    // Enter commits and Escape cancels. Other keys are left for the TextBox.
    switch (e.Key)
    {
      case VirtualKey.Enter:
        ViewModel.CommitRename(section);
        e.Handled = true;
        break;
      case VirtualKey.Escape:
        ViewModel.CancelRename(section);
        e.Handled = true;
        break;
    }
  }

  private void OnRenameBoxLostFocus(object sender, RoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is { } section)
    {
      // Losing focus commits the rename, just as Enter does.
      ViewModel.CommitRename(section);
    }
  }

  private async void OnCategoryAddSoundClick(object sender, RoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is not { } section)
    {
      return;
    }

    // Opens the import dialog with no files, targeting this section's category.
    await ShowImportDialogAsync([], section.CategoryId);
  }

  private void OnCategoryRenameClick(object sender, RoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is { } section)
    {
      ViewModel.BeginRename(section);
    }
  }

  private void OnCategoryMoveUpClick(object sender, RoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is { } section)
    {
      // The offsets are -1 for up and +1 for down. Clamping at either end is up to MoveCategoryBy.
      ViewModel.MoveCategoryBy(section, -1);
    }
  }

  private void OnCategoryMoveDownClick(object sender, RoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is { } section)
    {
      ViewModel.MoveCategoryBy(section, 1);
    }
  }

  private void OnCategoryDeleteClick(object sender, RoutedEventArgs e)
  {
    if (GetSectionFrom(sender) is { } section)
    {
      ViewModel.DeleteCategory(section);
    }
  }

  private async void OnDeleteConfirmationRequested(object sender, int count)
  {
    // Without a main window the request is dropped and nothing is deleted.
    var windowBase = ApplicationBase.Current.MainWindow;
    if (windowBase == null)
    {
      return;
    }

    var result = await App.Current.Services.GetRequiredService<IDialogService>().ShowDialogAsync<SoundboardDeleteSoundsDialog>(
      windowBase, dialog => dialog.SetCount(count));
    // Only the primary button deletes. Any other result keeps the selection as it is.
    if (result == ContentDialogResult.Primary)
    {
      ViewModel.DeleteSelection();
    }
  }

  // Moves keyboard focus to a pad's hit target and pulls the tile into view.
  private void FocusPad(SoundPadViewModel pad)
  {
    // The button is found by reference equality on CommandParameter, so it has to be the same view
    // model instance as the pad.
    var target = FindDescendant<Button>(SectionList, button => ReferenceEquals(button.CommandParameter, pad));
    if (target != null)
    {
      target.Focus(FocusState.Keyboard);
      target.StartBringIntoView();
    }
  }

  // Finds the first matching visual descendant of a given kind.
  private static T FindDescendant<T>(DependencyObject root, Func<T, bool> predicate) where T: DependencyObject
  {
    // Searches depth-first, testing each child before its own descendants. Returns null when
    // nothing matches.
    for (int i = 0, count = VisualTreeHelper.GetChildrenCount(root); i < count; i++)
    {
      var child = VisualTreeHelper.GetChild(root, i);
      if (child is T match && predicate(match))
      {
        return match;
      }

      if (FindDescendant(child, predicate) is { } nested)
      {
        return nested;
      }
    }

    return null;
  }

  private void OnPadGridTapped(object sender, TappedRoutedEventArgs e)
  {
    // Taps on an actual pad (or one of its buttons/actions) are handled by their own handlers.
    if (e.OriginalSource is DependencyObject start && TappedInsidePad(start))
    {
      return;
    }

    // A tap on empty grid space moves focus to the scroll viewer and clears the selection.
    PadScroll.Focus(FocusState.Pointer);
    ViewModel.ClearSelection();
  }

  private static bool TappedInsidePad(DependencyObject start)
  {
    // Walks up the parents from the tapped element. Any ButtonBase, or any element whose
    // DataContext is a pad, counts as inside a pad.
    for (var current = start; current != null; current = VisualTreeHelper.GetParent(current))
    {
      if (current is ButtonBase)
      {
        return true;
      }

      if (current is FrameworkElement { DataContext: SoundPadViewModel })
      {
        return true;
      }
    }

    return false;
  }

  private async void OnAddSoundClick(object sender, RoutedEventArgs e)
  {
    // A null category leaves the target category to the dialog.
    await ShowImportDialogAsync([], null);
  }

  // Opens the import dialog, optionally seeded with files and the category of the drop target.
  private static Task ShowImportDialogAsync(System.Collections.Generic.IReadOnlyList<string> initialPaths, Guid? categoryId)
  {
    return App.Current.Services.GetRequiredService<SoundboardImportLauncher>().ShowAsync(initialPaths, categoryId);
  }

  private async Task<System.Collections.Generic.List<string>> ReadDroppedPathsAsync(DragEventArgs e)
  {
    var paths = new System.Collections.Generic.List<string>();
    // Only storage items are read. A drop of any other format gives an empty list.
    if (e.DataView.Contains(StandardDataFormats.StorageItems))
    {
      var items = await e.DataView.GetStorageItemsAsync();
      foreach (var item in items)
      {
        paths.Add(item.Path);
      }
    }

    return paths;
  }

  private void QueueImport(System.Collections.Generic.List<string> paths, Guid? categoryId)
  {
    // An empty list queues nothing.
    if (paths.Count == 0)
    {
      return;
    }

    // The import runs after the drop handler returns. Its exceptions are caught and logged here,
    // because nothing awaits this async lambda.
    DispatcherQueue.TryEnqueue(async () =>
    {
      try
      {
        await ImportPathsAsync(paths, categoryId);
      }
      catch (Exception ex)
      {
        _log?.LogWarning(ex, "Soundboard: Failed to import the dropped files");
      }
    });
  }

  private async Task ImportPathsAsync(System.Collections.Generic.IReadOnlyList<string> paths, Guid? categoryId)
  {
    var fileSystem = App.Current.Services.GetRequiredService<IFileSystem>();
    var files = SoundImportViewModel.CollectFiles(fileSystem, paths);
    // When no collected file has a supported extension, a toast with the count of dropped paths
    // appears instead of the dialog. For example, two dropped text files show the toast with 2.
    // Otherwise the original paths, not the collected files, go to the dialog.
    if (!System.Linq.Enumerable.Any(files, SoundImportRules.IsSupportedExtension))
    {
      ViewModel.ShowNothingToImportToast(paths.Count);
      return;
    }

    await ShowImportDialogAsync(paths, categoryId);
  }

  private void OnChannelOptionClick(object sender, RoutedEventArgs e)
  {
    if (sender is not Button { CommandParameter: SoundboardChannelOptionViewModel option })
    {
      return;
    }

    // The same option buttons serve two flyouts. The intro flyout is used while the intro is
    // visible, and the output-channel flyout at all other times.
    if (ViewModel.IsIntroVisible)
    {
      ViewModel.SelectIntroOption(option);
      // Focus on the name box is deferred until the flyout closes, and only for AddNew.
      _focusChannelNameOnFlyoutClosed = option.Kind == SoundboardChannelOptionKind.AddNew;
      IntroChannelFlyout.Hide();
    }
    else
    {
      ViewModel.ChooseOutputChannel(option);
      OutputChannelFlyout.Hide();
    }
  }

  private void OnIntroChannelFlyoutClosed(object sender, object e)
  {
    if (!_focusChannelNameOnFlyoutClosed)
    {
      return;
    }

    _focusChannelNameOnFlyoutClosed = false;
    // Enqueued so the focus is set after the flyout's close has finished.
    DispatcherQueue.TryEnqueue(() => ChannelNameBox.Focus(FocusState.Programmatic));
  }

  private void OnChannelNameKeyDown(object sender, KeyRoutedEventArgs e)
  {
    // Enter creates the new channel with its current name and intro.
    if (e.Key != VirtualKey.Enter || !ViewModel.ConfirmIntroCommand.CanExecute(null))
    {
      return;
    }

    ViewModel.ConfirmIntroCommand.Execute(null);
    e.Handled = true;
  }

  // Right-clicking a pad selects it (leaving multi-selection) and moves the keyboard focus there, so the Context Menu Key
  // or Shift+F10 that follows opens the menu for that pad instead of wherever focus was before.
  private void OnPadRightTapped(object sender, RightTappedRoutedEventArgs e)
  {
    if (sender is not Button { CommandParameter: SoundPadViewModel pad })
    {
      return;
    }

    // Selecting with None replaces any multi-selection with just this pad.
    ViewModel.SelectPad(pad, SoundboardSelectionModifier.None);
    FocusPad(pad);
  }

  // Deletes from the right-click menu. Runs via a deferred dispatch because deleting the tile being right-clicked tears
  // down the flyout's own target while its close animation is still in flight.
  private void OnDeletePadClick(object sender, RoutedEventArgs e)
  {
    if (sender is not Button { CommandParameter: SoundPadViewModel pad })
    {
      return;
    }

    // Errors are logged because the queued callback has no caller to report to.
    DispatcherQueue.TryEnqueue(() =>
    {
      try
      {
        ViewModel.RequestDeletePad(pad);
      }
      catch (Exception caught)
      {
        _log?.LogError(caught, "Soundboard: Deleting a sound failed");
      }
    });
  }

  private void OnDeleteSelectedPadClick(object sender, RoutedEventArgs e)
  {
    if (ViewModel.SelectedPad != null)
    {
      // Goes through the same RequestDeletePad path as the context menu, so the confirmation flow
      // is the same.
      ViewModel.RequestDeletePad(ViewModel.SelectedPad);
    }
  }

  private void OnPageKeyDown(object sender, KeyRoutedEventArgs e)
  {
    // While a TextBox has focus, Delete, Backspace and Escape are left to text editing.
    if (FocusManager.GetFocusedElement(XamlRoot) is TextBox)
    {
      return;
    }

    switch (e.Key)
    {
      // Delete or Backspace acts only when something is selected. With nothing selected the key is
      // not handled.
      case VirtualKey.Delete or VirtualKey.Back when ViewModel.SelectedCount > 0:
        ViewModel.RequestDeleteSelection();
        e.Handled = true;
        break;
      case VirtualKey.Escape when ViewModel.SelectedCount > 0:
        ViewModel.ClearSelection();
        e.Handled = true;
        break;
    }
  }
}
