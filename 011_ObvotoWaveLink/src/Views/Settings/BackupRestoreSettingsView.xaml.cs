/*
 * Code-behind for a settings page that lists backup files and lets the user restore, rename,
 * delete, reveal or browse for them. The constructor pulls the view model and localization manager
 * from the app's service container. Compiled bindings are started when the page loads and stopped
 * when it unloads. Row controls carry their BackupRestoreItem in Tag, and the handlers read it
 * before forwarding to view-model methods. Inline rename works by flipping IsEditing and
 * EditBuffer on the item, and message dialogs are shown through IDialogService using
 * BackupRestoreConfirmDialog.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.ViewModels.Settings;
using Obvoto.WaveLink.Views.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Windows.Storage.Pickers;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;

namespace Obvoto.WaveLink.Views.Settings;

public sealed partial class BackupRestoreSettingsView : Page
{
    private readonly ILocalizationManager _localization;

    private BackupRestoreSettingsViewModel? ViewModel { get; }

    public BackupRestoreSettingsView()
    {
        // GetRequiredService throws if the type is not registered, so a failed lookup stops
        // construction instead of leaving ViewModel null.
        ViewModel = App.Current.Services.GetRequiredService<BackupRestoreSettingsViewModel>();
        _localization = App.Current.Services.GetRequiredService<ILocalizationManager>();
        this.InitializeComponent();
    }

    private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Paired with StopTracking in OnUnloaded, so bindings follow view-model changes only while
        // the page is on screen.
        this.Bindings.Initialize();
    }

    private void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        this.Bindings.StopTracking();
    }

    private void OnRestoreClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The clicked element's Tag must hold the row's BackupRestoreItem; any other sender is
        // ignored.
        if (ViewModel is null || (sender as FrameworkElement)?.Tag is not BackupRestoreItem item)
        {
            return;
        }

        // The row's SecondaryText is passed as the preview label, whereas the Browse flow passes
        // the bare file name.
        ViewModel.StartRestorePreview(item.FilePath, item.SecondaryText);
    }

    private async void OnShowInExplorerClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (ViewModel is null || (sender as FrameworkElement)?.Tag is not BackupRestoreItem item)
        {
            return;
        }

        // GetDirectoryName yields null for a root path, in which case nothing is opened.
        var folder = Path.GetDirectoryName(item.FilePath);
        if (folder is null)
        {
            return;
        }

        await ViewModel.LauncherWrapper.LaunchFolderAsync(folder, Path.GetFileName(item.FilePath));
    }

    private void OnRenameEntryClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not BackupRestoreItem item)
        {
            return;
        }

        // Hard gate – auto backups are immutable. The UI disables the menu item
        // already, but we re-check here.
        if (!item.IsManual)
        {
            return;
        }

        // The edit buffer starts from the current display name, or empty when there is none, so
        // Escape can drop edits without touching DisplayName.
        item.EditBuffer = item.DisplayName ?? string.Empty;
        item.IsEditing = true;
    }

    private void OnRenameTextBoxLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not TextBox textBox)
        {
            return;
        }

        // Focus and select-all on load mean the first keystroke replaces the whole old name.
        textBox.Focus(Microsoft.UI.Xaml.FocusState.Programmatic);
        textBox.SelectAll();
    }

    private void OnRenameTextBoxKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (sender is not TextBox { Tag: BackupRestoreItem item })
        {
            return;
        }

        switch (e.Key)
        {
            case Windows.System.VirtualKey.Enter:
                CommitRename(item);
                // Marking the key handled keeps Enter and Escape from reaching parent controls.
                e.Handled = true;
                break;
            case Windows.System.VirtualKey.Escape:
                // Escape only leaves edit mode; EditBuffer is never handed to RenameBackup.
                item.IsEditing = false;
                e.Handled = true;
                break;
            default:
                break;
        }
    }

    private void OnRenameTextBoxLostFocus(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not TextBox { Tag: BackupRestoreItem item })
        {
            return;
        }

        // Clicking away is treated like committing – keeps inline-rename intuitive
        // without a dedicated tick / cross button.
        if (item.IsEditing)
        {
            CommitRename(item);
        }
    }

    private void CommitRename(BackupRestoreItem item)
    {
        if (ViewModel is null)
        {
            return;
        }

        // IsEditing is cleared before renaming, so the LostFocus raised as the box goes away sees
        // false and skips CommitRename.
        item.IsEditing = false;
        ViewModel.RenameBackup(item, item.EditBuffer);
    }

    /// <summary>
    /// Manual entries get an empty tooltip; only auto backups explain why rename is disabled.
    /// </summary>
    internal static string GetRenameDisabledTooltip(bool isManual) => isManual
        ? string.Empty
        : LocalizedString.Get("Settings_BackupRestore_AutoRenameDisabledTooltip");

    /// <summary>
    /// An enum value outside the four categories throws ArgumentOutOfRangeException.
    /// </summary>
    internal static string GetPreviewCategoryLabel(RestorePreviewCategory category) => category switch
    {
        RestorePreviewCategory.Devices => LocalizedString.Get("Settings_RestorePreview_Devices"),
        RestorePreviewCategory.Channels => LocalizedString.Get("Settings_RestorePreview_Channels"),
        RestorePreviewCategory.Mixes => LocalizedString.Get("Settings_RestorePreview_Mixes"),
        RestorePreviewCategory.Sounds => LocalizedString.Get("Settings_RestorePreview_Sounds"),
        _ => throw new ArgumentOutOfRangeException(nameof(category), category, null),
    };

    private async void OnBrowseClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (ViewModel is null)
        {
            return;
        }

        // With no main window the dialog gets HWND.Null as its owner.
        var dialog = new FileOpenDialogWrapper
        {
            WindowHandle = App.Current.MainWindow?.Hwnd ?? Windows.Win32.Foundation.HWND.Null,
            DefaultFolder = ViewModel.BrowseStartFolder,
        };
        // Only .json files are offered in the picker.
        dialog.FileTypes.Add((_localization.Get("Settings_BackupRestore_Browse_FileType"), "*.json"));

        var path = await dialog.ShowAsync();
        // A null or empty path means the picker was cancelled.
        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        // Open the preview dialog directly: no confirmation step in the
        // Browse flow. The user gets to confirm or cancel inside the dialog.
        ViewModel.StartRestorePreview(path, Path.GetFileName(path));
    }

    private void OnApplyRestoreClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) =>
        ViewModel?.ApplyRestore();

    private void OnCancelPreviewClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) =>
        ViewModel?.CancelRestorePreview();

    private async void OnDeleteClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (ViewModel is null || (sender as FrameworkElement)?.Tag is not BackupRestoreItem item)
        {
            return;
        }

        // DeleteBackup reports failure by returning false, which shows the error dialog instead of
        // throwing.
        if (!ViewModel.DeleteBackup(item.FilePath))
        {
            await ShowMessageAsync(
                _localization.Get("Settings_BackupRestore_DeleteError_Title"),
                _localization.Get("Settings_BackupRestore_DeleteError_Body"));
        }
    }

    private Task ShowMessageAsync(string title, string body)
    {
        // A null primary text leaves the dialog with just the OK close button.
        return ShowDialogAsync(title, body, primaryButtonText: null, closeButtonText: _localization.Get("Settings_BackupRestore_Ok"));
    }

    private async Task<ContentDialogResult> ShowDialogAsync(string title, string body, string? primaryButtonText, string closeButtonText)
    {
        var dialogService = App.Current.Services.GetRequiredService<IDialogService>();
        var ownerWindow = dialogService.GetRecommendedOwnerWindow(this);
        // Without an owner window no dialog is shown and None is returned.
        if (ownerWindow is null)
        {
            return ContentDialogResult.None;
        }

        return await dialogService.ShowDialogAsync<BackupRestoreConfirmDialog>(
            ownerWindow,
            dialog => dialog.SetContent(title, body, primaryButtonText, closeButtonText));
    }

    private void OnBackupEntryPrepared(Microsoft.UI.Xaml.Controls.ItemsRepeater sender,
        Microsoft.UI.Xaml.Controls.ItemsRepeaterElementPreparedEventArgs args)
    {
        if (ViewModel is null || args.Element is not Microsoft.UI.Xaml.Controls.Border border)
        {
            return;
        }

        // For three rows: index 0 gets padding (0,0,0,8) and a 1px bottom border, index 1 gets
        // (0,8,0,8) and 1px, index 2 gets (0,8,0,8) and no border. The last index comes from
        // FilteredBackups, so the count must match what the repeater shows.
        var index = args.Index;
        var lastIndex = ViewModel.FilteredBackups.Count - 1;
        var isFirst = index == 0;
        var isLast = index == lastIndex;

        border.BorderThickness = GetRowBorderThickness(isLast);
        border.Padding = GetRowPadding(isFirst, isLast);
    }

    internal static Microsoft.UI.Xaml.Thickness GetRowPadding(bool isFirst, bool isLast)
    {
        // The first row has no top gap; every row keeps 8 below.
        return new Microsoft.UI.Xaml.Thickness(0, isFirst ? 0 : 8, 0, 8);
    }

    internal static Microsoft.UI.Xaml.Thickness GetRowBorderThickness(bool isLast)
    {
        // A 1px bottom divider separates rows, dropped on the last row.
        return new Microsoft.UI.Xaml.Thickness(0, 0, 0, isLast ? 0 : 1);
    }
}
