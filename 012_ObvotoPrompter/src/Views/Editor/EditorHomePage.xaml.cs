/*
 * Code-behind for a script library table page. Row and menu actions (open, favorite, rename,
 * duplicate, delete, locate, remove) are passed to the EditorViewModel, sort buttons drive its
 * Browser, and dropping files opens an import dialog. Column widths are dependency properties: a
 * resize-handle drag goes through SetColumnWidth, which clamps the width and then calls
 * UpdateResponsiveColumnWidths to stretch the Name column to the viewer's width. Any width
 * property change recomputes TableMinWidth. The _inlineRenameItem field keeps inline rename to one
 * row at a time, and most handlers return early while ViewModel is null.
 */
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Ui.Converters;
using Obvoto.Prompter.ViewModels.Editor;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Prompter.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.Storage.Pickers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.System;

namespace Obvoto.Prompter.Views.Editor;

internal sealed partial class EditorHomePage : Page
{
    /// <summary>
    /// Column tags are compared against the Tag of the pressed resize handle, in
    /// TryGetResizableColumn and SetColumnWidth.
    /// </summary>
    private const string FavoriteColumnTag = "Favorite";
    private const string NameColumnTag = "Name";
    private const string DateCreatedColumnTag = "DateCreated";
    private const string LastModifiedColumnTag = "LastModified";
    private const string LocationColumnTag = "Location";

    /// <summary>
    /// Menu item tags are looked up by Tag in ScriptActionsFlyout_Opening. FavoriteMenuItemTag
    /// shares its text with FavoriteColumnTag, but the two are only ever used in separate lookups.
    /// </summary>
    private const string OpenMenuItemTag = "Open";
    private const string FavoriteMenuItemTag = "Favorite";
    private const string DuplicateMenuItemTag = "Duplicate";
    private const string OpenFileLocationMenuItemTag = "OpenFileLocation";
    private const string RenameMenuItemTag = "Rename";
    private const string LocateFileMenuItemTag = "LocateFile";

    /// <summary>
    /// Each minimum is the floor for a dragged width in SetColumnWidth. It is also the width
    /// counted for a column whose GridLength is still star in GetEffectiveColumnWidth.
    /// </summary>
    private const double FavoriteColumnMinWidth = 40d;
    private const double NameColumnMinWidth = 180d;
    private const double DateCreatedColumnMinWidth = 124d;
    private const double LastModifiedColumnMinWidth = 124d;
    private const double LocationColumnMinWidth = 124d;
    /// <summary>
    /// The Actions column cannot be resized, and this fixed width is added to both width sums.
    /// </summary>
    private const double ActionsColumnFixedWidth = 84d;

    /// <summary>
    /// One shared cursor is shown while the pointer hovers over a handle or drags it.
    /// </summary>
    private static readonly InputSystemCursor ColumnResizeCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast);

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(EditorViewModel), typeof(EditorHomePage), new PropertyMetadata(null));

    /// <summary>
    /// All five column width properties share OnColumnWidthChanged, so any change to them
    /// recomputes TableMinWidth.
    /// </summary>
    public static readonly DependencyProperty FavoriteColumnWidthProperty = DependencyProperty.Register(
        nameof(FavoriteColumnWidth), typeof(GridLength), typeof(EditorHomePage),
        new PropertyMetadata(new GridLength(40d), OnColumnWidthChanged));

    /// <summary>
    /// Name starts as a star length and is replaced with a pixel length the first time
    /// UpdateResponsiveColumnWidths runs with a real width.
    /// </summary>
    public static readonly DependencyProperty NameColumnWidthProperty = DependencyProperty.Register(
        nameof(NameColumnWidth), typeof(GridLength), typeof(EditorHomePage),
        new PropertyMetadata(new GridLength(1d, GridUnitType.Star), OnColumnWidthChanged));

    public static readonly DependencyProperty DateCreatedColumnWidthProperty = DependencyProperty.Register(
        nameof(DateCreatedColumnWidth), typeof(GridLength), typeof(EditorHomePage),
        new PropertyMetadata(new GridLength(136d), OnColumnWidthChanged));

    public static readonly DependencyProperty LastModifiedColumnWidthProperty = DependencyProperty.Register(
        nameof(LastModifiedColumnWidth), typeof(GridLength), typeof(EditorHomePage),
        new PropertyMetadata(new GridLength(136d), OnColumnWidthChanged));

    public static readonly DependencyProperty LocationColumnWidthProperty = DependencyProperty.Register(
        nameof(LocationColumnWidth), typeof(GridLength), typeof(EditorHomePage),
        new PropertyMetadata(new GridLength(152d), OnColumnWidthChanged));

    /// <summary>
    /// TableMinWidth has no change callback and is only written by UpdateTableMinWidth.
    /// </summary>
    public static readonly DependencyProperty TableMinWidthProperty = DependencyProperty.Register(
        nameof(TableMinWidth), typeof(double), typeof(EditorHomePage), new PropertyMetadata(0d));

    /// <summary>
    /// Drag state is recorded in PointerPressed and read in PointerMoved. A non-null
    /// _activeResizeColumnTag means a drag is in progress, and it also keeps the resize cursor when
    /// the pointer leaves the handle.
    /// </summary>
    private double _resizeStartWidth;
    private double _resizeStartX;
    private string? _activeResizeColumnTag;

    public EditorViewModel? ViewModel
    {
        get => (EditorViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// The width setters are private, so widths change only through SetColumnWidth and
    /// UpdateResponsiveColumnWidths.
    /// </summary>
    public GridLength FavoriteColumnWidth
    {
        get => (GridLength)GetValue(FavoriteColumnWidthProperty);
        private set => SetValue(FavoriteColumnWidthProperty, value);
    }

    public GridLength NameColumnWidth
    {
        get => (GridLength)GetValue(NameColumnWidthProperty);
        private set => SetValue(NameColumnWidthProperty, value);
    }

    public GridLength DateCreatedColumnWidth
    {
        get => (GridLength)GetValue(DateCreatedColumnWidthProperty);
        private set => SetValue(DateCreatedColumnWidthProperty, value);
    }

    public GridLength LastModifiedColumnWidth
    {
        get => (GridLength)GetValue(LastModifiedColumnWidthProperty);
        private set => SetValue(LastModifiedColumnWidthProperty, value);
    }

    public GridLength LocationColumnWidth
    {
        get => (GridLength)GetValue(LocationColumnWidthProperty);
        private set => SetValue(LocationColumnWidthProperty, value);
    }

    public double TableMinWidth
    {
        get => (double)GetValue(TableMinWidthProperty);
        private set => SetValue(TableMinWidthProperty, value);
    }

    /// <summary>
    /// This is the Name width the user dragged to, and it acts as the Name column's floor. It is a
    /// plain field, so writing it fires no callback, and UpdateTableMinWidth counts it instead of
    /// the stretched NameColumnWidth.
    /// </summary>
    private double _preferredNameColumnWidth = NameColumnMinWidth;

    public GridLength ActionsColumnWidth { get; } = new(ActionsColumnFixedWidth);

    /// <summary>
    /// Resolved once per page from the application's service provider; GetRequiredService throws if
    /// IDialogService is not registered.
    /// </summary>
    private readonly IDialogService _dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();

    public EditorHomePage()
    {
        this.InitializeComponent();
        // The Name column is resized again whenever the viewer's width changes.
        ScriptLibraryTableScrollViewer.SizeChanged += ScriptLibraryTableScrollViewer_SizeChanged;
        this.Loaded += EditorHomePage_Loaded;
        // Default property values fire no change callback, so the first minimum is computed here:
        // 40 + 180 + 136 + 136 + 152 + 84 = 728.
        UpdateTableMinWidth();
    }

    private void EditorHomePage_Loaded(object sender, RoutedEventArgs e)
    {
        // Before layout the viewer's width is 0 and UpdateResponsiveColumnWidths does nothing, so
        // the Name column is sized here once the page has loaded.
        UpdateResponsiveColumnWidths();
    }

    private static void OnColumnWidthChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
        ((EditorHomePage)dependencyObject).UpdateTableMinWidth();
    }

    private async void ScriptLibraryRow_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        // Only rows whose item has CanOpen react, and the event is marked handled only after the
        // open call finishes.
        if (sender is FrameworkElement { DataContext: ScriptEntryViewModel item } && item.CanOpen)
        {
            // A double tap on a row in rename mode does not open the script.
            if (item.IsInlineRenamingValue)
            {
                return;
            }

            await ViewModel.OpenRecentScriptAsync(item.ScriptEntry);
            e.Handled = true;
        }
    }

    private ScriptEntryViewModel? _inlineRenameItem;

    /// <summary>
    /// Starting a rename on a new row first cancels the rename of the row tracked before, then
    /// selects the new row. Asking again for the row already being renamed is a no-op, so its edit
    /// is not restarted.
    /// </summary>
    private void BeginInlineRename(ScriptEntryViewModel item)
    {
        if (_inlineRenameItem == item && item.IsInlineRenamingValue)
        {
            return;
        }

        // The null-conditional call covers the case where no rename is in progress.
        _inlineRenameItem?.CancelInlineRename();
        _inlineRenameItem = item;
        ScriptLibraryListView.SelectedItem = item;
        item.BeginInlineRename();
    }

    /// <summary>
    /// The tracker is cleared only when it points at this item, so cancelling a stale row leaves
    /// another row's active rename alone.
    /// </summary>
    private void CancelInlineRename(ScriptEntryViewModel item)
    {
        item.CancelInlineRename();

        if (_inlineRenameItem == item)
        {
            _inlineRenameItem = null;
        }
    }

    private async Task CommitInlineRename(ScriptEntryViewModel item)
    {
        // The edit is ended on the item first, even when ViewModel is null or the name turns out
        // to be blank.
        var newName = item.CompleteInlineRename();

        if (_inlineRenameItem == item)
        {
            _inlineRenameItem = null;
        }

        // A null or whitespace name ends the edit without renaming anything.
        if (ViewModel == null || string.IsNullOrWhiteSpace(newName))
        {
            return;
        }

        await ViewModel.RenameScript(item, newName);
    }

    private void ScriptLibraryHeaderButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        // The button's Tag must parse as a ScriptLibrarySortField name; other tags are ignored.
        if (sender is FrameworkElement { Tag: string tag } &&
            Enum.TryParse<ScriptLibrarySortField>(tag, out var field))
        {
            ViewModel.Browser.ToggleSort(field);
        }
    }

    private void SortOptionFlyoutButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        if (sender is not FrameworkElement { Tag: string tag } ||
            !Enum.TryParse<ScriptLibrarySortField>(tag, out var field))
        {
            return;
        }

        // Re-selecting the current field keeps its direction. A newly chosen field gets a default:
        // ascending for Name and Location, descending for every other field. For example,
        // switching from Name to LastModified gives descending = true.
        var descending = ViewModel.Browser.SelectedScriptLibrarySortField == field
            ? ViewModel.Browser.ScriptLibrarySortDescending
            : field is not (ScriptLibrarySortField.Name or ScriptLibrarySortField.Location);
        ViewModel.Browser.SetSort(field, descending);
    }

    private void SortOrderFlyoutButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        // The Tag must be "True" or "False" (bool.TryParse ignores case). The direction changes
        // while the current sort field is kept.
        if (sender is not FrameworkElement { Tag: string tag } ||
            !bool.TryParse(tag, out var descending))
        {
            return;
        }

        var field = ViewModel.Browser.SelectedScriptLibrarySortField;
        ViewModel.Browser.SetSort(field, descending);
    }

    private void FavoriteButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        if (sender is FrameworkElement { DataContext: ScriptEntryViewModel item })
        {
            ViewModel.ToggleScriptFavorite(item);
        }
    }

    private async void OpenScriptButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        if (sender is FrameworkElement { DataContext: ScriptEntryViewModel item } && item.CanOpen)
        {
            await ViewModel.OpenRecentScriptAsync(item.ScriptEntry);
        }
    }

    /// <summary>
    /// The row under the button is selected first. The code then walks up from the button to the
    /// nearest element with an attached flyout and shows that flyout anchored to the button, whose
    /// DataContext becomes the flyout's Target in the Opening handler.
    /// </summary>
    private void ScriptActionsButton_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: ScriptEntryViewModel item })
        {
            return;
        }

        ScriptLibraryListView.SelectedItem = item;
        var flyoutTarget = FindAttachedFlyoutTarget(sender as DependencyObject);
        if (flyoutTarget == null || FlyoutBase.GetAttachedFlyout(flyoutTarget) is not { } flyout)
        {
            return;
        }

        flyout.ShowAt(sender as FrameworkElement);
    }

    private void ScriptLibraryRow_RightTapped(object sender, Microsoft.UI.Xaml.Input.RightTappedRoutedEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: ScriptEntryViewModel item })
        {
            return;
        }

        // On right tap the flyout is attached to the row element itself and opens at the tap
        // position relative to that row.
        ScriptLibraryListView.SelectedItem = item;
        if (FlyoutBase.GetAttachedFlyout(sender as FrameworkElement) is not { } flyout)
        {
            return;
        }

        flyout.ShowAt(sender as FrameworkElement, new FlyoutShowOptions
        {
            Position = e.GetPosition(sender as UIElement)
        });
        e.Handled = true;
    }

    /// <summary>
    /// Each time the menu opens, the target row's item is pushed into every MenuFlyoutItem's
    /// DataContext; this is how the menu click handlers find their item through GetScriptMenuItem.
    /// Items are then found by their string Tag and enabled, relabelled or hidden to match the
    /// item's state.
    /// </summary>
    private void ScriptActionsFlyout_Opening(object sender, object e)
    {
        if (sender is not MenuFlyout menuFlyout ||
            menuFlyout.Target is not FrameworkElement { DataContext: ScriptEntryViewModel item })
        {
            return;
        }

        ScriptLibraryListView.SelectedItem = item;

        foreach (var menuItem in menuFlyout.Items.OfType<MenuFlyoutItem>())
        {
            menuItem.DataContext = item;
        }

        // Only MenuFlyoutItem entries with a string Tag are indexed. ToDictionary throws
        // ArgumentException if two items share a tag, so tags must be unique within the menu.
        var menuItems = menuFlyout.Items
            .OfType<MenuFlyoutItem>()
            .Where(menuItem => menuItem.Tag is string)
            .ToDictionary(menuItem => (string)menuItem.Tag, StringComparer.Ordinal);

        if (menuItems.TryGetValue(OpenMenuItemTag, out var openItem))
        {
            openItem.IsEnabled = item.CanOpen;
        }

        if (menuItems.TryGetValue(FavoriteMenuItemTag, out var favoriteItem))
        {
            favoriteItem.Text = item.IsFavorite
                ? LocalizedString.Get("PrompterEditor_ScriptLibrary_RemoveFromFavorites")
                : LocalizedString.Get("PrompterEditor_ScriptLibrary_AddToFavorites");
        }

        if (menuItems.TryGetValue(DuplicateMenuItemTag, out var duplicateItem))
        {
            duplicateItem.IsEnabled = item.CanOpen;
        }

        if (menuItems.TryGetValue(OpenFileLocationMenuItemTag, out var openFileLocationItem))
        {
            // Open File Location is enabled only when TryGetScriptFilePath finds a file that
            // exists on disk.
            openFileLocationItem.IsEnabled = TryGetScriptFilePath(item, out _);
        }

        if (menuItems.TryGetValue(RenameMenuItemTag, out var renameItem))
        {
            // Rename needs the item to be available; Locate File, below, is shown only when the
            // item is not available.
            renameItem.IsEnabled = item.IsAvailable;
        }

        if (menuItems.TryGetValue(LocateFileMenuItemTag, out var locateFileItem))
        {
            locateFileItem.Visibility = item.IsAvailable ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    private async void OpenScriptMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var item = GetScriptMenuItem(sender);
        if (item != null && item.CanOpen)
        {
            await ViewModel.OpenRecentScriptAsync(item.ScriptEntry);
        }
    }

    private void FavoriteScriptMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var item = GetScriptMenuItem(sender);
        if (item != null)
        {
            ViewModel.ToggleScriptFavorite(item);
        }
    }

    private void RenameScriptMenuItem_Click(object sender, RoutedEventArgs e)
    {
        var item = GetScriptMenuItem(sender);
        if (item == null)
        {
            return;
        }

        BeginInlineRename(item);
    }

    /// <summary>
    /// Focus and select-all are queued to run after the current Loaded dispatch. The rename state
    /// is checked again inside the callback, because the rename may have ended, or moved to another
    /// row, before it runs.
    /// </summary>
    private void InlineRenameTextBox_Loaded(object sender, RoutedEventArgs e)
    {
        if (sender is not TextBox { DataContext: ScriptEntryViewModel item } textBox)
        {
            return;
        }

        if (!item.IsInlineRenamingValue || _inlineRenameItem != item)
        {
            return;
        }

        DispatcherQueue.TryEnqueue(() =>
        {
            if (!item.IsInlineRenamingValue || _inlineRenameItem != item)
            {
                return;
            }

            textBox.Focus(FocusState.Programmatic);
            textBox.SelectAll();
        });
    }

    /// <summary>
    /// Enter commits and Escape cancels; any other key passes through to the text box unhandled.
    /// </summary>
    private async void InlineRenameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (sender is not TextBox { DataContext: ScriptEntryViewModel item })
        {
            return;
        }

        switch (e.Key)
        {
            case Windows.System.VirtualKey.Enter:
                await CommitInlineRename(item);
                e.Handled = true;
                break;
            case Windows.System.VirtualKey.Escape:
                CancelInlineRename(item);
                e.Handled = true;
                break;
        }
    }

    /// <summary>
    /// Losing focus commits, so clicking elsewhere keeps the typed name instead of discarding it.
    /// </summary>
    private async void InlineRenameTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ScriptEntryViewModel item })
        {
            await CommitInlineRename(item);
        }
    }

    private async void RemoveFileFromTracking_Click(object sender, RoutedEventArgs e)
    {
        // The item comes straight from the sender's DataContext, the same way GetScriptMenuItem
        // gets it.
        if (sender is not FrameworkElement { DataContext: ScriptEntryViewModel item } || ViewModel == null)
        {
            return;
        }

        await ViewModel.RemoveScriptAsync(item);
    }

    private async void DuplicateScriptMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var item = GetScriptMenuItem(sender);
        if (item != null && item.CanOpen)
        {
            await ViewModel.DuplicateScriptAsync(item);
        }
    }

    /// <summary>
    /// The containing folder is opened with the script file selected. If getting the StorageFile or
    /// the first launch throws, the folder is opened again without a selection.
    /// </summary>
    private async void OpenFileLocationMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (!TryGetScriptFilePath(GetScriptMenuItem(sender), out var filePath))
        {
            return;
        }

        // The folder comes from the path that TryGetScriptFilePath confirmed exists.
        var folderPath = Path.GetDirectoryName(filePath);
        var folderOptions = new FolderLauncherOptions();

        try
        {
            var file = await StorageFile.GetFileFromPathAsync(filePath);
            folderOptions.ItemsToSelect.Add(file);
            await Launcher.LaunchFolderPathAsync(folderPath, folderOptions);
        }
        catch
        {
            await Launcher.LaunchFolderPathAsync(folderPath);
        }
    }

    /// <summary>
    /// Relinking applies only to items that are not available. A cancelled picker returns null and
    /// nothing changes.
    /// </summary>
    private async void LocateScriptFileMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var item = GetScriptMenuItem(sender);
        if (item == null || item.IsAvailable)
        {
            return;
        }

        var filePath = await PickScriptFileAsync();
        if (string.IsNullOrWhiteSpace(filePath))
        {
            return;
        }

        await ViewModel.RelinkScriptAsync(item, filePath);
    }

    /// <summary>
    /// The picker needs the main window's id, so without a main window the result is null. Only .md
    /// and .txt files are listed, and the result is also null if the user cancels.
    /// </summary>
    private static async Task<string?> PickScriptFileAsync()
    {
        if (ApplicationBase.Current.MainWindow is not { } appWindow)
        {
            return null;
        }

        var picker = new FileOpenPicker(appWindow.AppWindow.Id)
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            ViewMode = PickerViewMode.List,
        };
        picker.FileTypeFilter.Add(".md");
        picker.FileTypeFilter.Add(".txt");

        var pickResult = await picker.PickSingleFileAsync();
        return pickResult?.Path;
    }

    private async void DeleteScriptMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null || ApplicationBase.Current.MainWindow is not { } appWindow)
        {
            return;
        }

        var item = GetScriptMenuItem(sender);
        if (item == null || !item.CanOpen)
        {
            return;
        }

        // The script is deleted only when the confirmation dialog returns Primary; any other
        // result leaves it in place.
        var result = await ShowDeleteScriptDialogAsync(appWindow, item);
        if (result != ContentDialogResult.Primary)
        {
            return;
        }

        await ViewModel.DeleteScriptAsync(item);
    }

    /// <summary>
    /// Pressing a handle records the column's rendered width and the pointer X, measured against
    /// EditorHomePageRoot. Capturing the pointer keeps move events arriving after the pointer
    /// leaves the narrow handle. Handles with an unknown tag are ignored.
    /// </summary>
    private void ColumnResizeHandle_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        if (sender is not FrameworkElement { Tag: string tag })
        {
            return;
        }

        if (!TryGetResizableColumn(tag, out var columnDefinition, out _))
        {
            return;
        }

        _activeResizeColumnTag = tag;
        // ActualWidth is the rendered width, so a drag starts from the real size even while the
        // column is still star-sized.
        _resizeStartWidth = columnDefinition.ActualWidth;
        _resizeStartX = e.GetCurrentPoint(EditorHomePageRoot).Position.X;
        ((UIElement)sender).CapturePointer(e.Pointer);
        e.Handled = true;
    }

    private void ColumnResizeHandle_PointerEntered(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        ProtectedCursor = ColumnResizeCursor;
    }

    private void ColumnResizeHandle_PointerExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // The resize cursor stays while a drag is in progress, even after the pointer leaves the
        // handle.
        if (_activeResizeColumnTag != null)
        {
            return;
        }

        ProtectedCursor = null;
    }

    private void ColumnResizeHandle_PointerMoved(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        if (_activeResizeColumnTag == null)
        {
            return;
        }

        var currentPointerX = e.GetCurrentPoint(EditorHomePageRoot).Position.X;
        // The new width is the start width plus the horizontal distance moved. For example, a
        // start width of 136 pressed at X = 500 and now at X = 470 gives 106, which SetColumnWidth
        // raises to the 124 minimum.
        var targetWidth = _resizeStartWidth + (currentPointerX - _resizeStartX);

        SetColumnWidth(_activeResizeColumnTag, targetWidth);
        e.Handled = true;
    }

    /// <summary>
    /// This handler ends a drag however the pointer sequence finishes: it releases capture, clears
    /// the drag state and restores the cursor.
    /// </summary>
    private void ColumnResizeHandle_PointerCompleted(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        if (sender is UIElement element)
        {
            element.ReleasePointerCaptures();
        }

        _activeResizeColumnTag = null;
        ProtectedCursor = null;
        e.Handled = true;
    }

    private async void Page_DragOver(object sender, Microsoft.UI.Xaml.DragEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        // The helper decides from the supported extensions whether to accept the drag. The overlay
        // is shown only when the helper marked the event handled.
        await ScriptFileDropHelper.HandleDragOverAsync(e, ViewModel.LibraryService.GetSupportedExtensions());
        if (e.Handled)
        {
            DropOverlay.Visibility = Visibility.Visible;
        }
    }

    private void Page_DragLeave(object sender, Microsoft.UI.Xaml.DragEventArgs e)
    {
        DropOverlay.Visibility = Visibility.Collapsed;
    }

    private async void Page_Drop(object sender, Microsoft.UI.Xaml.DragEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        // The overlay is hidden before any early return, so it never stays visible after a drop.
        DropOverlay.Visibility = Visibility.Collapsed;

        if (ApplicationBase.Current.MainWindow is not { } windowBase)
        {
            return;
        }

        var filePaths = await ScriptFileDropHelper.GetSupportedFilePathsAsync(e, ViewModel.LibraryService.GetSupportedExtensions());
        // If none of the dropped files is supported, no dialog opens; otherwise their paths
        // prefill the import dialog.
        if (filePaths.Count == 0)
        {
            return;
        }

        await ShowImportScriptsDialogAsync(windowBase, filePaths);
    }

    private async void NewTabKeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        if (ViewModel == null)
        {
            return;
        }

        await ViewModel.CreateDocument();
    }

    private async void NewScriptButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        await ViewModel.CreateDocument();
    }

    private async void ImportScriptButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null || ApplicationBase.Current.MainWindow is not { } windowBase)
        {
            return;
        }

        await ShowImportScriptsDialogAsync(windowBase);
    }

    /// <summary>
    /// The dialog is configured in the callback before it is shown. LibraryService is null if
    /// ViewModel was cleared in the meantime.
    /// </summary>
    private Task<ContentDialogResult> ShowImportScriptsDialogAsync(IWindowBase windowBase, IReadOnlyList<string>? initialFilePaths = null)
    {
        return _dialogService.ShowDialogAsync<ImportScriptsContentDialog>(windowBase, dialog =>
        {
            dialog.LibraryService = ViewModel?.LibraryService;
            dialog.InitialFilePaths = initialFilePaths;
        });
    }

    private Task<ContentDialogResult> ShowDeleteScriptDialogAsync(IWindowBase windowBase, ScriptEntryViewModel item)
    {
        return _dialogService.ShowDialogAsync<DeleteScriptDialog>(windowBase, dialog =>
        {
            dialog.ScriptName = item.FriendlyName;
        });
    }

    /// <summary>
    /// The table's minimum width is the sum of the preferred column widths, with star columns
    /// counted at their minimum. The Name column contributes its preferred width, not its stretched
    /// width.
    /// </summary>
    private void UpdateTableMinWidth()
    {
        TableMinWidth =
            GetEffectiveColumnWidth(FavoriteColumnWidth, FavoriteColumnMinWidth) +
            _preferredNameColumnWidth +
            GetEffectiveColumnWidth(DateCreatedColumnWidth, DateCreatedColumnMinWidth) +
            GetEffectiveColumnWidth(LastModifiedColumnWidth, LastModifiedColumnMinWidth) +
            GetEffectiveColumnWidth(LocationColumnWidth, LocationColumnMinWidth) +
            ActionsColumnFixedWidth;
    }

    private void ScriptLibraryTableScrollViewer_SizeChanged(object sender, Microsoft.UI.Xaml.SizeChangedEventArgs e)
    {
        // Height-only changes and width changes under half a pixel do not resize the Name column.
        if (!AreClose(e.PreviousSize.Width, e.NewSize.Width))
        {
            UpdateResponsiveColumnWidths();
        }
    }

    private static ScriptEntryViewModel? GetScriptMenuItem(object sender)
    {
        if (sender is FrameworkElement { DataContext: ScriptEntryViewModel item })
        {
            return item;
        }

        return null;
    }

    /// <summary>
    /// The walk starts at the element itself and goes up the visual tree, returning the first
    /// ancestor with an attached flyout, or null at the root.
    /// </summary>
    private static FrameworkElement? FindAttachedFlyoutTarget(DependencyObject? dependencyObject)
    {
        for (var current = dependencyObject; current != null; current = VisualTreeHelper.GetParent(current))
        {
            if (current is FrameworkElement frameworkElement && FlyoutBase.GetAttachedFlyout(frameworkElement) != null)
            {
                return frameworkElement;
            }
        }

        return null;
    }

    /// <summary>
    /// Maps a tag to its header ColumnDefinition and minimum width. An unknown tag returns false
    /// with a null column, which callers must not use.
    /// </summary>
    private bool TryGetResizableColumn(string tag, out ColumnDefinition columnDefinition, out double minimumWidth)
    {
        switch (tag)
        {
            case FavoriteColumnTag:
                columnDefinition = ScriptLibraryHeaderFavoriteColumn;
                minimumWidth = FavoriteColumnMinWidth;
                return true;
            case NameColumnTag:
                columnDefinition = ScriptLibraryHeaderNameColumn;
                minimumWidth = NameColumnMinWidth;
                return true;
            case DateCreatedColumnTag:
                columnDefinition = ScriptLibraryHeaderDateCreatedColumn;
                minimumWidth = DateCreatedColumnMinWidth;
                return true;
            case LastModifiedColumnTag:
                columnDefinition = ScriptLibraryHeaderLastModifiedColumn;
                minimumWidth = LastModifiedColumnMinWidth;
                return true;
            case LocationColumnTag:
                columnDefinition = ScriptLibraryHeaderLocationColumn;
                minimumWidth = LocationColumnMinWidth;
                return true;
            default:
                columnDefinition = null!;
                minimumWidth = 0d;
                return false;
        }
    }

    private void SetColumnWidth(string tag, double width)
    {
        if (!TryGetResizableColumn(tag, out _, out var minimumWidth))
        {
            return;
        }

        // Widths below a column's minimum are raised to that minimum.
        var effectiveWidth = Math.Max(minimumWidth, width);
        var measuredWidth = new GridLength(effectiveWidth);

        switch (tag)
        {
            case FavoriteColumnTag:
                FavoriteColumnWidth = measuredWidth;
                break;
            case NameColumnTag:
                // The Name column stores only the preferred width; its actual GridLength is then
                // recalculated from the available space.
                _preferredNameColumnWidth = effectiveWidth;
                UpdateResponsiveColumnWidths();
                break;
            case DateCreatedColumnTag:
                DateCreatedColumnWidth = measuredWidth;
                break;
            case LastModifiedColumnTag:
                LastModifiedColumnWidth = measuredWidth;
                break;
            case LocationColumnTag:
                LocationColumnWidth = measuredWidth;
                break;
        }

        // For every column except Name, the Name column is recalculated afterwards so it absorbs
        // the change. Name already recalculated above, so it is skipped here.
        if (!string.Equals(tag, NameColumnTag, StringComparison.Ordinal))
        {
            UpdateResponsiveColumnWidths();
        }
    }

    /// <summary>
    /// The Name column fills whatever the other columns leave in the viewer, but never drops below
    /// the preferred width. For example, with 900 available and the other columns at 40 + 136 + 136
    /// + 152 + 84 = 548, Name becomes 352. With 600 available it stays at the 180 preferred width.
    /// </summary>
    private void UpdateResponsiveColumnWidths()
    {
        if (ScriptLibraryTableScrollViewer == null)
        {
            return;
        }

        var availableWidth = ScriptLibraryTableScrollViewer.ActualWidth;
        // A zero or negative width means the viewer has not been laid out yet, so nothing is
        // changed.
        if (availableWidth <= 0)
        {
            return;
        }

        var nonNameColumnsWidth =
            GetEffectiveColumnWidth(FavoriteColumnWidth, FavoriteColumnMinWidth) +
            GetEffectiveColumnWidth(DateCreatedColumnWidth, DateCreatedColumnMinWidth) +
            GetEffectiveColumnWidth(LastModifiedColumnWidth, LastModifiedColumnMinWidth) +
            GetEffectiveColumnWidth(LocationColumnWidth, LocationColumnMinWidth) +
            ActionsColumnFixedWidth;

        var targetNameWidth = Math.Max(_preferredNameColumnWidth, availableWidth - nonNameColumnsWidth);
        // The initial star length is always replaced. After that, only changes of at least half a
        // pixel are written, which avoids repeated callbacks and layout passes.
        if (NameColumnWidth.IsStar || !AreClose(NameColumnWidth.Value, targetNameWidth))
        {
            NameColumnWidth = new GridLength(targetNameWidth);
        }
    }

    /// <summary>
    /// A star length counts as the column's minimum; a pixel length counts as its value.
    /// </summary>
    private static double GetEffectiveColumnWidth(GridLength width, double minimumWidth)
    {
        if (width.IsStar)
        {
            return minimumWidth;
        }

        return width.Value;
    }

    /// <summary>
    /// Widths closer than half a pixel are treated as equal.
    /// </summary>
    private static bool AreClose(double left, double right)
    {
        return Math.Abs(left - right) < 0.5;
    }

    /// <summary>
    /// ScriptEntry.Directory is tried first and accepted only if File.Exists returns true for it;
    /// otherwise CompletePath is tried. A null item returns false with filePath set to null.
    /// </summary>
    private static bool TryGetScriptFilePath(ScriptEntryViewModel? item, out string filePath)
    {
        filePath = item?.ScriptEntry.Directory!;
        if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
        {
            return true;
        }

        filePath = item?.ScriptEntry.CompletePath!;
        return !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath);
    }

    /// <summary>
    /// Each of these helpers returns whether the selected sort field equals one fixed field.
    /// </summary>
    private bool IsLastModifiedSortFieldSelected(ScriptLibrarySortField selectedField)
    {
        return selectedField == ScriptLibrarySortField.LastModified;
    }

    private bool IsDateCreatedSortFieldSelected(ScriptLibrarySortField selectedField)
    {
        return selectedField == ScriptLibrarySortField.DateCreated;
    }

    private bool IsNameSortFieldSelected(ScriptLibrarySortField selectedField)
    {
        return selectedField == ScriptLibrarySortField.Name;
    }

    private bool IsLocationSortFieldSelected(ScriptLibrarySortField selectedField)
    {
        return selectedField == ScriptLibrarySortField.Location;
    }

    /// <summary>
    /// Each visibility helper passes the selected field and one fixed field to the shared
    /// converter.
    /// </summary>
    private Visibility GetLastModifiedSortFieldVisibility(ScriptLibrarySortField selectedField)
    {
        return ScriptLibraryItemConverters.GetSortFieldVisibility(selectedField, ScriptLibrarySortField.LastModified);
    }

    private Visibility GetDateCreatedSortFieldVisibility(ScriptLibrarySortField selectedField)
    {
        return ScriptLibraryItemConverters.GetSortFieldVisibility(selectedField, ScriptLibrarySortField.DateCreated);
    }

    private Visibility GetNameSortFieldVisibility(ScriptLibrarySortField selectedField)
    {
        return ScriptLibraryItemConverters.GetSortFieldVisibility(selectedField, ScriptLibrarySortField.Name);
    }

    private Visibility GetLocationSortFieldVisibility(ScriptLibrarySortField selectedField)
    {
        return ScriptLibraryItemConverters.GetSortFieldVisibility(selectedField, ScriptLibrarySortField.Location);
    }

    /// <summary>
    /// The glyph for the sort direction comes from the shared converter.
    /// </summary>
    private string GetSortGlyph(bool descending)
    {
        return ScriptLibraryItemConverters.GetSortGlyph(descending);
    }

    /// <summary>
    /// The favorites filter takes precedence over search text. With favorites selected and a search
    /// entered, the no-favorites title is returned; without favorites, the title depends on whether
    /// search text exists.
    /// </summary>
    private string GetScriptLibraryEmptyStateTitle(bool isFavoritesFilterSelected, bool hasSearchText)
    {
        if (!isFavoritesFilterSelected)
        {
            return hasSearchText
                ? LocalizedString.Get("PrompterEditor_ScriptLibrary_Empty_NoSearchResultsTitle")
                : LocalizedString.Get("PrompterEditor_ScriptLibrary_Empty_NoScriptsTitle");
        }

        return LocalizedString.Get("PrompterEditor_ScriptLibrary_Empty_NoFavoritesTitle");
    }

    /// <summary>
    /// The same precedence is used for the description: favorites first, then whether search text
    /// exists.
    /// </summary>
    private string GetScriptLibraryEmptyStateDescription(bool isFavoritesFilterSelected, bool hasSearchText)
    {
        if (!isFavoritesFilterSelected)
        {
            return hasSearchText
                ? LocalizedString.Get("PrompterEditor_ScriptLibrary_Empty_SearchDescription")
                : LocalizedString.Get("PrompterEditor_ScriptLibrary_Empty_DefaultDescription");
        }

        return LocalizedString.Get("PrompterEditor_ScriptLibrary_Empty_FavoritesDescription");
    }
}
