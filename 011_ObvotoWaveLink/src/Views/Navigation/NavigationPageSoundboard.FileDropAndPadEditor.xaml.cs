/*
 * Handles drag-leave and drop on the soundboard's pad grid, runs the pad inspector's editing
 * controls, and supplies static text, opacity and visibility helpers that the page's bindings
 * call. A drop goes to a category move if a category drag is active, then to a pad move if pads
 * are being dragged, and only otherwise to importing dropped storage items as file paths. The
 * IsRecordingHotkey flag is shared by the record button's click, key-down and lost-focus handlers:
 * a click starts listening, and Escape, focus loss or the first non-modifier key ends it. Most
 * inspector handlers compare the control's value with the selected pad before calling the view
 * model, so a value that already matches the pad causes no update. Artwork changes assign the new
 * image or emoji first and only then pass the previous image path to
 * SoundboardArtworkStore.Delete.
 */
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.UI.Core;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageSoundboard : Page
{
    /// <summary>
    /// Hides the file-drop overlay and the insertion arrows only once the pointer has actually
    /// left the grid's area; leaving for a child element inside the grid keeps them shown.
    /// </summary>
    private void OnPadGridDragLeave(object sender, DragEventArgs e)
    {
        // DragLeave also fires when the pointer moves onto a child of the grid, so the bounds
        // check tells a real exit from an internal one; a sender that is not a FrameworkElement is
        // ignored as well.
        if (sender is not FrameworkElement grid || IsPointerInside(grid, e))
        {
            return; // still over the grid's own area
        }

        ViewModel.IsFileDragOver = false;
        // Clearing IsDropSpotBefore on every section means no insertion marker stays behind,
        // whichever section was last marked.
        foreach (var section in ViewModel.Sections)
        {
            section.IsDropSpotBefore = false;
        }
    }

    /// <summary>True while the drag is still within the element's bounds.</summary>
    private static bool IsPointerInside(FrameworkElement element, DragEventArgs e)
    {
        // The position is relative to the element, so its top-left corner is (0,0). The bounds are
        // inclusive: on a 400-wide grid, X = 400 still counts as inside and X = -3 counts as
        // outside.
        var position = e.GetPosition(element);
        return position.X >= 0 && position.Y >= 0
            && position.X <= element.ActualWidth && position.Y <= element.ActualHeight;
    }

    private async void OnPadGridDrop(object sender, DragEventArgs e)
    {
        // The overlay flag is cleared before any early return, so it hides even when a chip
        // handled the drop or the drop is ignored.
        ViewModel.IsFileDragOver = false;

        if (e.Handled)
        {
            return; // a category chip already took this drop
        }

        // The order matters. A category drag is checked before a pad drag, and both come before
        // the file import, so an in-page drag never reaches the import path.
        if (_draggedSection is not null)
        {
            // Both parts of the tuple from NearestSection must be non-null; if either is missing,
            // the category drop is discarded but the handler still returns.
            if (NearestSection(e) is var (strip, target) && strip is not null && target is not null)
            {
                DropCategory(strip, target, e);
            }

            return;
        }

        if (_draggedPads is not null)
        {
            // As with categories, a pad drag with no resolvable section is dropped silently rather
            // than falling through to the file import.
            if (NearestSection(e) is var (grid, target) && grid is not null && target is not null)
            {
                // The drop point is converted to the grid's own coordinates before DropPads uses
                // it.
                DropPads(grid, target, e.GetPosition(grid));
            }

            return;
        }

        // An internal drag, or data with no storage items, leaves nothing to import.
        if (IsInternalDrag || !e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            return;
        }

        // Because this is an async void handler, the paths are read after the await and then
        // queued; no target section is passed, unlike the in-page moves above.
        var paths = await ReadDroppedPathsAsync(e);
        QueueImport(paths, null);
    }

    private void OnHotkeyRecordClick(object sender, RoutedEventArgs e)
    {
        // A second click while listening is ignored, so the listening state is not entered twice.
        if (IsRecordingHotkey)
        {
            return;
        }

        IsRecordingHotkey = true;
        if (sender is Button recordButton)
        {
            SetShortcutButtonListening(recordButton, listening: true);
            // Focusing the button sends the next key presses to the key-down handler, and moving
            // focus away later ends recording through the lost-focus handler.
            recordButton.Focus(FocusState.Programmatic);
        }
    }

    private void OnHotkeyRecorderLostFocus(object sender, RoutedEventArgs e)
    {
        // Losing focus cancels recording and restores the button's normal look without changing
        // the pad's hotkey.
        if (IsRecordingHotkey && sender is Button recordButton)
        {
            IsRecordingHotkey = false;
            SetShortcutButtonListening(recordButton, listening: false);
        }
    }

    private async void OnHotkeyRecorderKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (!IsRecordingHotkey)
        {
            return;
        }

        // Escape cancels recording without binding anything. Marking the event handled stops the
        // key from routing further.
        if (e.Key == Windows.System.VirtualKey.Escape)
        {
            IsRecordingHotkey = false;
            e.Handled = true;
            if (sender is Button escapeButton)
            {
                SetShortcutButtonListening(escapeButton, listening: false);
            }
            return;
        }

        // Pressing a modifier on its own keeps recording active, so the user can hold Ctrl or
        // Shift first. The combination is captured when the non-modifier key arrives.
        if (e.Key is Windows.System.VirtualKey.Control or Windows.System.VirtualKey.Shift or Windows.System.VirtualKey.Menu
            or Windows.System.VirtualKey.LeftControl or Windows.System.VirtualKey.RightControl
            or Windows.System.VirtualKey.LeftShift or Windows.System.VirtualKey.RightShift
            or Windows.System.VirtualKey.LeftMenu or Windows.System.VirtualKey.RightMenu)
        {
            return;
        }

        // The modifier states are read from the thread's keyboard state at the moment the key is
        // pressed, and Menu is the Alt key. Pressing Ctrl+Shift+F5, for example, gives Key =
        // (int)F5, Ctrl = true, Shift = true, Alt = false.
        var ctrl = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
        var shift = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);
        var alt = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Menu).HasFlag(CoreVirtualKeyStates.Down);

        var hotkey = new HotkeyBinding { Key = (int)e.Key, Ctrl = ctrl, Shift = shift, Alt = alt };
        // Recording ends before the pad check, so listening mode stops even when no pad is
        // selected.
        IsRecordingHotkey = false;
        e.Handled = true;

        if (sender is Button recordedButton)
        {
            SetShortcutButtonListening(recordedButton, listening: false);
        }

        // With no selected pad, the key is consumed and the captured binding is discarded.
        var pad = ViewModel.SelectedPad;
        if (pad is null)
        {
            return;
        }

        try
        {
            // When FindHotkeyOwner returns a pad, the user is asked to confirm. If they agree,
            // that pad's hotkey is cleared before it is assigned here.
            var owner = ViewModel.FindHotkeyOwner(pad, hotkey);
            if (owner is not null)
            {
                if (!await ConfirmTakeHotkeyAsync(hotkey, owner))
                {
                    // Restore the bound shortcut text after the takeover was declined.
                    Bindings.Update();
                    // A declined takeover returns early and skips the shared refresh below, so it
                    // refreshes the bindings itself.
                    return;
                }

                ViewModel.ClearPadHotkey(owner);
            }

            ViewModel.SetPadHotkey(pad, hotkey);
        }
        catch (Exception ex)
        {
            // A failure is logged and swallowed, and the bindings are still refreshed afterwards
            // so the button shows the current binding.
            _log?.LogWarning(ex, "Soundboard: Failed to assign the shortcut");
        }

        // Refresh the bound shortcut text the recorder's content was replaced with.
        Bindings.Update();
    }

    private async Task<bool> ConfirmTakeHotkeyAsync(HotkeyBinding hotkey, SoundPadViewModel owner)
    {
        // Without a main window, no dialog can be shown, so the takeover counts as declined and
        // the hotkey is not assigned.
        var owningWindow = ApplicationBase.Current.MainWindow;
        if (owningWindow is null)
        {
            return false;
        }

        var dialogService = App.Current.Services.GetRequiredService<IDialogService>();
        // Only the primary button counts as consent; any other close of the dialog returns false.
        return await dialogService.ShowDialogAsync<SoundboardHotkeyInUseDialog>(
            owningWindow,
            dialog => dialog.SetConflict(hotkey.DisplayString, owner.Label)) == ContentDialogResult.Primary;
    }

    private void OnClearHotkeyClick(object sender, RoutedEventArgs e)
    {
        if (ViewModel.SelectedPad is { } pad)
        {
            ViewModel.ClearPadHotkey(pad);
        }
    }

    private void SetShortcutButtonListening(Button button, bool listening)
    {
        // Listening uses the accent style so it stands out; both styles are looked up by key in
        // the application resources.
        button.Style = listening ? (Style)Application.Current.Resources["AccentButtonStyle"] : (Style)Application.Current.Resources["DefaultButtonStyle"];
        if (listening)
        {
            // When listening stops and no pad is selected, the content is left as it is; otherwise
            // it shows the pad's current shortcut text.
            button.Content = LocalizedString.Get("Soundboard_Inspector_ShortcutListening");
        }
        else if (ViewModel.SelectedPad is { } pad)
        {
            button.Content = GetHotkeyButtonText(pad.HotkeyDisplayString);
        }
    }

    private void OnPadLabelChanged(object sender, TextChangedEventArgs e)
    {
        // Skipping text that equals the label stops the label from being written back when the
        // text was set from the pad itself.
        if (sender is TextBox { Text: var text } && ViewModel.SelectedPad is { } pad && text != pad.Label)
        {
            ViewModel.UpdatePadLabel(pad, text);
        }
    }

    private void OnTrimChanged(object sender, WaveformTrimChangedEventArgs e)
    {
        if (ViewModel.SelectedPad is not { } pad)
        {
            return;
        }

        if (ViewModel.IsPreviewActive)
        {
            ViewModel.StopPreview(); // the preview played the old window
        }

        // The preview is stopped before the trim is saved, so playback never continues with the
        // old start and end points.
        ViewModel.UpdatePadTrim(pad, e.TrimStart, e.TrimEnd);
    }

    private void OnFadeInChanged(object sender, RangeBaseValueChangedEventArgs e)
    {
        // A pad without a duration cannot be faded, and a change caused by clamping to the maximum
        // is not a user edit, so neither is saved.
        if (ViewModel.SelectedPad is not { } pad || !pad.HasDuration || IsMaximumClamp(sender, e))
        {
            return;
        }

        // The 0.001 tolerance absorbs floating-point noise, so a value that already matches the
        // pad does not count as an edit.
        if (Math.Abs(e.NewValue - pad.FadeInSeconds) <= 0.001)
        {
            return; // the value already matches the pad
        }

        // The raw slider value is snapped first. If snapping maps the new value back to the stored
        // one (say 0.52 snaps to a stored 0.5), nothing is saved and the thumb is reset instead.
        var snapped = pad.SnapFadeSeconds(e.NewValue);
        if (Math.Abs(snapped - pad.FadeInSeconds) > 0.001)
        {
            ViewModel.UpdatePadFadeSeconds(pad, snapped, pad.FadeOutSeconds);
        }
        else if (sender is RangeBase range)
        {
            // Setting Value raises ValueChanged again, but the new value then equals the pad's
            // value within the tolerance, so the early return ends the cycle.
            range.Value = pad.FadeInSeconds; // snapped to the same value — pull the thumb back
        }
    }

    private void OnFadeOutChanged(object sender, RangeBaseValueChangedEventArgs e)
    {
        // Uses the same guards as fade-in, so a pad with no duration and a clamp to the maximum
        // are ignored here too.
        if (ViewModel.SelectedPad is not { } pad || !pad.HasDuration || IsMaximumClamp(sender, e))
        {
            return;
        }

        if (Math.Abs(e.NewValue - pad.FadeOutSeconds) <= 0.001)
        {
            return;
        }

        // This snaps the same way as fade-in; only the slot passed to UpdatePadFadeSeconds
        // differs.
        var snapped = pad.SnapFadeSeconds(e.NewValue);
        if (Math.Abs(snapped - pad.FadeOutSeconds) > 0.001)
        {
            // Fade-out edits pass keepFadeOut, which fade-in edits do not.
            ViewModel.UpdatePadFadeSeconds(pad, pad.FadeInSeconds, snapped, keepFadeOut: true);
        }
        else if (sender is RangeBase range)
        {
            // Resets the thumb when the snapped fade-out equals the stored one; the re-raised
            // event then stops at the tolerance check.
            range.Value = pad.FadeOutSeconds;
        }
    }

    /// <summary>
    /// True when the change is the range clamping a value that lies above its maximum,
    /// rather than an edit by the user.
    /// </summary>
    private static bool IsMaximumClamp(object sender, RangeBaseValueChangedEventArgs e)
        => sender is RangeBase range && e.OldValue > range.Maximum;

    private void OnPadVolumeChanged(object sender, RangeBaseValueChangedEventArgs e)
    {
        // The cast truncates rather than rounds, so a slider value of 42.9 becomes 42. The
        // comparison skips updates that would not change the pad.
        if (ViewModel.SelectedPad is { } pad && (int)e.NewValue != pad.Volume)
        {
            ViewModel.UpdatePadVolume(pad, (int)e.NewValue);
        }
    }

    private void OnVolumeNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // A NumberBox reports NaN when its text is empty or cannot be parsed; that case is ignored
        // rather than saved.
        if (ViewModel.SelectedPad is not { } pad || double.IsNaN(args.NewValue))
        {
            return;
        }

        // The value is clamped to 0..100 before rounding, so 150.4 becomes 100, -5 becomes 0 and
        // 42.6 becomes 43. This rounds, whereas the slider handler truncates.
        var volume = (int)Math.Round(Math.Clamp(args.NewValue, 0, 100));
        if (volume != pad.Volume)
        {
            ViewModel.UpdatePadVolume(pad, volume);
        }
    }

    private void OnModeChecked(object sender, RoutedEventArgs e)
    {
        // The RadioButton's Tag must parse as a SoundPadPlaybackMode name. A Tag that does not
        // parse, or a mode the pad already has, causes no update.
        if (sender is RadioButton { Tag: string tag } && ViewModel.SelectedPad is { } pad
            && Enum.TryParse<SoundPadPlaybackMode>(tag, out var mode) && pad.Mode != mode)
        {
            ViewModel.UpdatePadMode(pad, mode);
        }
    }

    private async void OnRelinkFileClick(object sender, RoutedEventArgs e)
    {
        if (ViewModel.SelectedPad is { } pad)
        {
            await RelinkAsync(pad);
        }
    }

    private async Task RelinkAsync(SoundPadViewModel pad)
    {
        // A null path leaves the pad's file link unchanged.
        var path = await SoundboardPickers.PickAudioFileAsync(_log);
        if (path is not null)
        {
            ViewModel.RelinkFile(pad, path);
        }
    }

    private async void OnUploadImageClick(object sender, RoutedEventArgs e)
    {
        if (ViewModel.SelectedPad is not { } pad)
        {
            return;
        }

        // A null file ends the upload before any dialog is shown.
        var file = await SoundboardPickers.PickImageAsync(_log);
        if (file is null)
        {
            return;
        }

        var ownerWindow = ApplicationBase.Current.MainWindow;
        if (ownerWindow is null)
        {
            return;
        }

        try
        {
            // A null image means the file could not be decoded; this is logged and nothing is
            // stored.
            var image = await SoundboardArtworkStore.LoadForCroppingAsync(file);
            if (image is null)
            {
                _log?.LogWarning("Soundboard: '{Path}' is not an image the decoder can read", file.Path);
                return;
            }

            // The crop square is read in the dialog's Closing handler and kept in this local
            // variable, so it is available after ShowDialogAsync returns.
            CropSquare? selection = null;
            var result = await App.Current.Services.GetRequiredService<IDialogService>()
                .ShowDialogAsync<SoundboardImageCropDialog>(ownerWindow, dialog =>
                {
                    dialog.Initialize(image, pad.Label);
                    // Capture the chosen square as the dialog closes.
                    dialog.Closing += (ContentDialog d, ContentDialogClosingEventArgs _) => selection = ((SoundboardImageCropDialog)d).Selection;
                });

            // Both a primary result and a captured square are required; any other outcome leaves
            // the artwork unchanged.
            if (result != ContentDialogResult.Primary || selection is not { } crop)
            {
                return;
            }

            // The old path is captured before SetPadArtwork replaces it. If storing the crop
            // throws, control goes to the catch before Delete, so the old image file is kept.
            var previous = pad.ImagePath;
            var stored = await SoundboardArtworkStore.StoreCroppedAsync(file, crop);
            ViewModel.SetPadArtwork(pad, SoundArtwork.FromImage(stored, file.Name));
            SoundboardArtworkStore.Delete(previous);
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to store the artwork image '{Path}'", file.Path);
        }
    }

    /// <summary>
    /// The picker's OpenAsync is started but not awaited, so the flyout opens without waiting for
    /// it.
    /// </summary>
    private void OnArtworkFlyoutOpening(object sender, object e) => ArtworkPicker.OpenAsync();

    private void OnArtworkEmojiPicked(object sender, string emoji)
    {
        // The flyout closes even when no pad is selected.
        ArtworkFlyout.Hide();
        if (ViewModel.SelectedPad is not { } pad)
        {
            return;
        }

        // As with uploads, the previous image path is kept and passed to Delete only after the
        // emoji artwork has been assigned.
        var previous = pad.ImagePath;
        ViewModel.SetPadArtwork(pad, SoundArtwork.FromEmoji(emoji));
        SoundboardArtworkStore.Delete(previous);
    }

    /// <summary>
    /// Two or more selected pads switch the footer to the selection text; otherwise the total is
    /// shown, with a singular string for exactly one. For example, (5, 3) gives the selected-count
    /// text, (5, 1) the plain count, and (1, 0) the singular text.
    /// </summary>
    internal static string SoundCountText(int count, int selectedCount)
        => selectedCount >= 2
            ? LocalizedString.GetFormatted("Soundboard_Footer_SelectedCount", selectedCount, count)
            : count == 1 ? LocalizedString.Get("Soundboard_Footer_SoundCountOne") : LocalizedString.GetFormatted("Soundboard_Footer_SoundCount", count);

    internal static string DeleteSelectedText(int selectedCount)
        => LocalizedString.GetFormatted("Soundboard_Header_DeleteSelected", selectedCount);

    /// <summary>
    /// A null toast makes Kind null, which falls to the default arm and yields an empty string. For
    /// ShufflePlaying, an empty Detail is shown as the Uncategorised title.
    /// </summary>
    internal static string ToastText(SoundboardToastViewModel? toast) => toast?.Kind switch
    {
        SoundboardToastKind.SoundDeleted => LocalizedString.GetFormatted("Soundboard_Toast_SoundDeleted", toast.Name),
        SoundboardToastKind.SoundsDeleted => LocalizedString.GetFormatted("Soundboard_Toast_SoundsDeleted", toast.Count),
        SoundboardToastKind.FileMissing => LocalizedString.GetFormatted("Soundboard_Toast_FileMissing", toast.Name),
        SoundboardToastKind.ChannelAdded => LocalizedString.GetFormatted("Soundboard_Toast_ChannelAdded", toast.Name),
        SoundboardToastKind.SoundboardChannelAdded => LocalizedString.GetFormatted("Soundboard_Toast_SoundboardChannelAdded", toast.Name),
        SoundboardToastKind.Relinked => LocalizedString.GetFormatted("Soundboard_Toast_Relinked", toast.Name, toast.Detail),
        SoundboardToastKind.RelinkFailed => LocalizedString.Get("Soundboard_Toast_RelinkFailed"),
        SoundboardToastKind.SoundsImported => LocalizedString.GetFormatted("Soundboard_Toast_SoundsImported", toast.Count),
        SoundboardToastKind.NotAudioFile => LocalizedString.Get("Soundboard_Toast_NotAudioFile"),
        SoundboardToastKind.NoAudioFiles => LocalizedString.Get("Soundboard_Toast_NoAudioFiles"),
        SoundboardToastKind.DownloadFailed => LocalizedString.GetFormatted("Soundboard_Toast_DownloadFailed", toast.Name),
        SoundboardToastKind.SourceNotAllowed => LocalizedString.GetFormatted("Soundboard_Toast_SourceNotAllowed", toast.Name),
        SoundboardToastKind.ShufflePlaying => LocalizedString.GetFormatted("Soundboard_Toast_ShufflePlaying", toast.Name, SectionTitle(toast.Detail, isUncategorised: toast.Detail.Length == 0)),
        SoundboardToastKind.ShuffleNothingPlayable => LocalizedString.Get("Soundboard_Toast_ShuffleNothingPlayable"),
        _ => string.Empty,
    };

    /// <summary>
    /// Visible only when both flags are true; any other combination collapses the element.
    /// </summary>
    internal static Visibility VisibleWhenBoth(bool outer, bool inner) => (outer && inner) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// A category header's title: the localized name for the All Sounds and Uncategorised
    /// sections, the category's own name otherwise.
    /// </summary>
    internal static string SectionTitle(string name, bool isUncategorised, bool isAllSounds = false)
        => isAllSounds
            ? LocalizedString.Get("Soundboard_Category_AllSounds")
            : isUncategorised ? LocalizedString.Get("Soundboard_Category_Uncategorised") : name;

    /// <summary>The accessible name of a category's Shuffle toggle button.</summary>
    internal static string ShuffleName(string name, bool isUncategorised, bool isAllSounds = false)
        => isAllSounds
            ? LocalizedString.Get("Soundboard_Category_ShuffleAllName")
            : LocalizedString.GetFormatted("Soundboard_Category_ShuffleName", SectionTitle(name, isUncategorised));

    /// <summary>The Shuffle button's tooltip: its name, or why shuffling is unavailable.</summary>
    internal static string ShuffleTooltip(string name, bool isUncategorised, bool isAllSounds, bool canShuffle)
        => canShuffle ? ShuffleName(name, isUncategorised, isAllSounds) : ShuffleHelpText(canShuffle);

    /// <summary>The explanation shown when a category cannot be shuffled.</summary>
    internal static string ShuffleHelpText(bool canShuffle)
        => canShuffle ? string.Empty : LocalizedString.Get("Soundboard_Category_ShuffleEmpty");

    /// <summary>The opacity of a pad's shuffle-pick badge.</summary>
    internal static double ShufflePickOpacity(bool isShufflePick) => isShufflePick ? 1 : 0;

    /// <summary>A category's collapse chevron glyph, by its collapsed state.</summary>
    internal static string SectionChevronGlyph(bool isCollapsed) => isCollapsed ? "\uEB23" : "\uEB1E";

    /// <summary>A category header's collapse/expand button name, flipping with its state.</summary>
    internal static string SectionToggleName(string name, bool isUncategorised, bool isCollapsed)
        => LocalizedString.GetFormatted(isCollapsed ? "Soundboard_Category_ExpandName" : "Soundboard_Category_CollapseName",
            SectionTitle(name, isUncategorised));

    /// <summary>A category header's reorder-handle name.</summary>
    internal static string SectionReorderName(string name) => LocalizedString.GetFormatted("Soundboard_Category_ReorderName", name);

    /// <summary>A category header's "More" flyout-button name.</summary>
    internal static string SectionMoreName(string name) => LocalizedString.GetFormatted("Soundboard_Category_MoreName", name);

    /// <summary>The reorder handle is shown only while the header is hovered and the category can be moved.</summary>
    internal static Visibility HandleVisibility(bool isHovered, bool canReorder)
        => (isHovered && canReorder) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>The margin around a category's pads; the All Sounds section is not indented.</summary>
    internal static Thickness SectionBodyMargin(bool isAllSounds)
        => isAllSounds ? new Thickness(0, 8, 0, 16) : new Thickness(24, 8, 0, 16);

    /// <summary>The hint shown when deleting a category that still holds sounds.</summary>
    internal static object? DeleteCategoryHint(int count)
        => count > 0 ? LocalizedString.Get("Soundboard_Category_DeleteHint") : null;

    /// <summary>A pad tile's accessible name: playing ones announce a stop (or a retry, when the file is gone).</summary>
    internal static string PadTileName(string label, bool isPlaying, bool isFileMissing) => isFileMissing
            ? LocalizedString.GetFormatted("Soundboard_Pad_FileMissingName", label)
            : LocalizedString.GetFormatted(isPlaying ? "Soundboard_Pad_StopName" : "Soundboard_Pad_PlayName", label);

    /// <summary>A pad tile's tooltip, shown only while its file is missing.</summary>
    internal static object? PadTileTooltip(bool isFileMissing)
        => isFileMissing ? LocalizedString.Get("Soundboard_Pad_FileMissingTooltip") : null;

    /// <summary>The accessible name of a pad tile's delete button.</summary>
    internal static string DeletePadName(string label) => LocalizedString.GetFormatted("Soundboard_Pad_DeleteName", label);

    /// <summary>A pad tile's accessible name for its inspector-edit button.</summary>
    internal static string EditPadName(string label) => LocalizedString.GetFormatted("Soundboard_Pad_EditName", label);

    /// <summary>Whether a pad tile's action buttons are shown — pointer over it, or focus reaching one of its buttons.</summary>
    internal static bool PadActionsShown(bool isHovered, bool isActionFocused) => isHovered || isActionFocused;

    /// <summary>The 0..1 opacity driving the action buttons' fade-in / fade-out.</summary>
    internal static double PadActionsOpacity(bool isHovered, bool isActionFocused) => PadActionsShown(isHovered, isActionFocused) ? 1 : 0;

    /// <summary>Whether a pad tile shows the pointer's overlay (never while its file is missing).</summary>
    internal static Visibility TileOverlayVisibility(bool isHovered, bool isPlaying, bool isFileMissing)
        => !isFileMissing && (isHovered || isPlaying) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>A pad tile's artwork opacity: dimmed while its file is missing.</summary>
    internal static double ArtworkOpacity(bool isFileMissing) => isFileMissing ? 0.45 : 1.0;

    /// <summary>An image pad's uploaded bitmap — <c>null</c> for an emoji pad or one with no artwork.</summary>
    internal static ImageSource? ArtworkImage(string imagePath) => string.IsNullOrEmpty(imagePath) ? null : new BitmapImage(new Uri(imagePath));
}
