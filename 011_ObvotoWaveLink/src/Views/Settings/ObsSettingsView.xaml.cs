/*
 * Code-behind for a settings page that manages a connection and a list of backup files. It
 * resolves its view model from the application's service container and passes button and flyout
 * clicks on to it. It also runs an inline rename flow on backup rows. On load it starts the
 * compiled bindings, tries to auto-connect, then refreshes the backup list; on unload it stops
 * binding tracking and notifies the view model. Handlers read their target backup entry or file
 * path from the sender's Tag. Static helpers are called from bindings to turn states and counts
 * into localized text, visibilities and row spacing.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.ViewModels.Obs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Pickers;
using Windows.System;

namespace Obvoto.WaveLink.Views.Settings
{
    public sealed partial class ObsSettingsView : Page
    {
        /// <summary>
        /// Gets the view model for this instance.
        /// </summary>
        internal ObsPageViewModel ViewModel { get; }

        public ObsSettingsView()
        {
            // The view model is assigned before InitializeComponent so the markup built there sees
            // a non-null ViewModel. GetRequiredService throws if the view model type is not
            // registered.
            ViewModel = ApplicationBase.Current.Services.GetRequiredService<ObsPageViewModel>();
            this.InitializeComponent();
        }

        // ── Page lifecycle ────────────────────────────────────────────────────

        [RelayCommand]
        private async Task OpenObsDownloadPageAsync()
        {
            // Opens the download page in the system's default handler for web links.
            await Launcher.LaunchUriAsync(new Uri("https://obsproject.com/"));
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Bindings.Initialize restarts compiled bindings that OnUnloaded stopped. The backup
            // list is refreshed only after the auto-connect attempt has finished.
            Bindings.Initialize();
            await ViewModel.TryAutoConnectAsync();
            ViewModel.RefreshBackupList();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Stops the compiled bindings from tracking view model changes while the page is off
            // screen. OnLoaded turns them back on if the page is shown again.
            Bindings.StopTracking();
            ViewModel.OnPageUnloaded();
        }

        // ── Header backup Save button ─────────────────────────────────────────

        private async void OnSaveBackupClick(object sender, RoutedEventArgs e)
        {
            await ViewModel.SaveBackupAsync();
        }

        // ── Restore tab — event handlers ─────────────────────────────────────

        private async void OnRestoreEntryClick(object sender, RoutedEventArgs e)
        {
            // Restore items carry the backup's file path as a string in Tag. Items with any other
            // Tag are ignored.
            if (sender is MenuFlyoutItem { Tag: string filePath })
                await ViewModel.StartRestoreFromPath(filePath);
        }

        private async void OnBrowseForFileClick(object sender, RoutedEventArgs e)
        {
            // Picks the owner window for the dialog: the page's parent window first, then the main
            // window, and finally a null handle.
            var hwnd      = this.GetParentWindow() ?? ApplicationBase.Current.MainWindow?.Hwnd ?? Windows.Win32.Foundation.HWND.Null;
            // The dialog opens in the auto-backup folder and lists only .json files.
            var browser   = new Obvoto.BaseClasses.Core.WindowsShell.FileOpenDialogWrapper
            {
                WindowHandle  = hwnd,
                DefaultFolder = ViewModel.AutoBackupFolder,
                FileTypes     = [("JSON", "*.json")],
            };
            var path = await browser.ShowAsync();

            // A null or empty result means no file was picked, so no restore starts.
            if (string.IsNullOrEmpty(path))
                return;

            await ViewModel.StartRestoreFromPath(path);
        }

        private void OnDeleteEntryClick(object sender, RoutedEventArgs e)
        {
            // Deletion goes through the view model's command rather than a direct method call,
            // with the entry from Tag as the parameter.
            if (sender is MenuFlyoutItem { Tag: BackupEntry entry })
                ViewModel.DeleteBackupCommand.Execute(entry);
        }

        private async void OnShowInExplorerClick(object sender, RoutedEventArgs e)
        {
            if (sender is not MenuFlyoutItem { Tag: BackupEntry entry })
                return;

            var selectPath = entry.FilePath;
            // GetDirectoryName returns null for a root path such as "C:\", and in that case
            // nothing is opened.
            var folder = Path.GetDirectoryName(selectPath);
            if (folder == null)
                return;

            // The entry's file name is passed along with its containing folder.
            await ViewModel.LauncherWrapper.LaunchFolderAsync(folder, entry.FileName);
        }

        private void OnRenameEntryClick(object sender, RoutedEventArgs e)
        {
            if (sender is not MenuFlyoutItem { Tag: BackupEntry entry })
                return;

            // Auto-backups are never renamed, which matches CanRename and the disabled tooltip.
            if (entry.IsAutoBackup)
                return;

            // The edit buffer starts as the current display name, or empty when that is null, so
            // Escape can drop the edit without touching DisplayName.
            entry.EditBuffer = entry.DisplayName ?? string.Empty;
            entry.IsEditing  = true;
        }

        private void OnRenameTextBoxLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is not TextBox tb)
                return;

            // The box takes focus and selects all its text, so typing replaces the old name at
            // once.
            tb.Focus(FocusState.Programmatic);
            tb.SelectAll();
        }

        private void OnRenameTextBoxKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (sender is not TextBox { Tag: BackupEntry entry })
                return;

            // Enter commits and Escape cancels; both mark the key as handled so it stops routing
            // further. Any other key passes through to the text box.
            switch (e.Key)
            {
                case VirtualKey.Enter:
                    CommitRename(entry);
                    e.Handled = true;
                    break;

                case VirtualKey.Escape:
                    entry.IsEditing = false;
                    e.Handled       = true;
                    break;
            }
        }

        private void OnRenameTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is not TextBox { Tag: BackupEntry entry })
                return;

            // The commit happens only while editing is still on. After Enter or Escape, IsEditing
            // is already false, so the focus loss that follows does not rename a second time or
            // apply a cancelled edit.
            if (entry.IsEditing)
                CommitRename(entry);
        }

        private void CommitRename(BackupEntry entry)
        {
            // IsEditing is cleared before the rename is applied, so a LostFocus raised during the
            // commit finds it false and does not commit again.
            entry.IsEditing = false;
            ViewModel.RenameBackup(entry, entry.EditBuffer);
        }

        /// <summary>
        /// The label for the Restore button.
        /// </summary>
        internal static string GetRestoreLabel()
        {
            return LocalizedString.Get("Obs_Restore_ButtonLabel");
        }

        /// <summary>
        /// Whether a given row's filename can be edited. Auto-backups cannot be renamed.
        /// </summary>
        internal static bool CanRename(bool isAutoBackup)
        {
            return !isAutoBackup;
        }

        /// <summary>
        /// Tooltip explaining why renaming is disabled — empty for manual backups
        /// (rename is allowed), the auto-rename-disabled message for auto-backups.
        /// </summary>
        internal static string GetRenameDisabledTooltip(bool isAutoBackup)
        {
            return isAutoBackup ? LocalizedString.Get("Obs_Restore_AutoRenameDisabledTooltip") : string.Empty;
        }

        /// <summary>
        /// Delete-item label.
        /// </summary>
        internal static string GetDeleteLabel()
        {
            return LocalizedString.Get("Obs_Backup_Delete");
        }

        // ── Restore operation status helpers ──────────────────────────────────

        /// <summary>
        /// Localised per-operation row status label, e.g. Waiting / Applying / Done / Failed.
        /// </summary>
        internal static string GetStatusLabel(RestoreOperationStatus status)
        {
            // The localization service is resolved on every call. Any status outside the four
            // known values produces an empty label.
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
            return status switch
            {
                RestoreOperationStatus.Pending    => locService.Get("Obs_OpStatus_Waiting"),
                RestoreOperationStatus.InProgress => locService.Get("Obs_OpStatus_Applying"),
                RestoreOperationStatus.Done       => locService.Get("Obs_OpStatus_Done"),
                RestoreOperationStatus.Failed     => locService.Get("Obs_OpStatus_Failed"),
                _                                 => string.Empty,
            };
        }

        /// <summary>
        /// Each of the four single-status helpers shows its element for exactly one status and
        /// collapses it for all others.
        /// </summary>
        internal static Microsoft.UI.Xaml.Visibility IsStatusPending(RestoreOperationStatus status)
            => status == RestoreOperationStatus.Pending ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

        internal static Microsoft.UI.Xaml.Visibility IsStatusInProgress(RestoreOperationStatus status)
            => status == RestoreOperationStatus.InProgress ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

        internal static Microsoft.UI.Xaml.Visibility IsStatusDone(RestoreOperationStatus status)
            => status == RestoreOperationStatus.Done ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

        internal static Microsoft.UI.Xaml.Visibility IsStatusFailed(RestoreOperationStatus status)
            => status == RestoreOperationStatus.Failed ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

        /// <summary>
        /// Keeps one element visible for both unfinished states. It collapses once the status is
        /// Done or Failed.
        /// </summary>
        internal static Microsoft.UI.Xaml.Visibility IsStatusPendingOrInProgress(RestoreOperationStatus status)
            => status is RestoreOperationStatus.Pending or RestoreOperationStatus.InProgress
                ? Microsoft.UI.Xaml.Visibility.Visible
                : Microsoft.UI.Xaml.Visibility.Collapsed;

        /// <summary>
        /// Primary action button label for each stage of the connect flow.
        /// </summary>
        internal static string GetPrimaryButtonText(
            ObsConnectionState   state,
            ObsDisconnectedScreen screen)
        {
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();

            // Connecting takes priority over the screen. For example, Connecting with
            // AutoConnectFailed still shows the connecting label; Retry appears only when not
            // connecting and the screen is AutoConnectFailed.
            if (state == ObsConnectionState.Connecting)
                return locService.Get("Obs_PrimaryButton_Connecting");

            return screen == ObsDisconnectedScreen.AutoConnectFailed
                ? locService.Get("Obs_PrimaryButton_Retry")
                : locService.Get("Obs_PrimaryButton_Connect");
        }

        /// <summary>
        /// Returns the loading/preview card title for the current restore phase.
        /// </summary>
        internal static string GetRestoreTitle(ObsRestorePhase phase)
        {
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();

            // Any phase outside the four listed produces an empty title.
            return phase switch
            {
                ObsRestorePhase.Computing   => locService.Get("Obs_RestorePhase_Loading"),
                ObsRestorePhase.DiffPreview => locService.Get("Obs_RestorePhase_Preview"),
                ObsRestorePhase.Applying    => locService.Get("Obs_RestorePhase_Applying"),
                ObsRestorePhase.Complete    => locService.Get("Obs_RestorePhase_Complete"),
                _                           => string.Empty,
            };
        }

        /// <summary>
        /// A null version yields an empty title. Otherwise the version is formatted with
        /// ToObvotoString into the localized template.
        /// </summary>
        internal static string FormatPendingUpdateTitle(Version? version)
            => version is not null ? LocalizedString.GetFormatted("Obs_PendingUpdate_Title", version.ToObvotoString()) : string.Empty;

        internal static string GetPendingUpdateMessage(bool isConnected)
            => LocalizedString.Get(isConnected
                ? "Obs_PendingUpdate_Connected"
                : "Obs_PendingUpdate_ConnectFirst");

        /// <summary>
        /// When obsVersion is null or empty, only the host is shown. For example, host "localhost"
        /// with version "30.1" fills the footer template with both values.
        /// </summary>
        internal static string FormatFooterStatus(string host, string obsVersion)
            => string.IsNullOrEmpty(obsVersion)
                ? host
                : string.Format(LocalizedString.Get("Obs_FooterStatus"), host, obsVersion);

        internal static string GetStep1Line1(bool isInstalled, bool isVersionSupported, string detectedVersion)
        {
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
            // The unsupported-version text, with the detected version, appears only when the app
            // is installed but its version is unsupported. Every other case, not installed
            // included, gets the generic required-version line.
            return (isInstalled && !isVersionSupported)
                ? string.Format(locService.Get("Obs_Guide_Step1_VersionInstalledUnsupported"), detectedVersion)
                : locService.Get("Obs_Guide_Step1_VersionRequired");
        }

        /// <summary>
        /// Zero or negative counts add no part. For example, 2 slots and 1 mixer setting give the
        /// plural slot text with 2, then the singular mixer text, joined by the localized
        /// separator. When both counts are zero, the result is empty.
        /// </summary>
        internal static string FormatSummaryText(int slotChanges, int mixerChanges)
        {
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
            var parts = new List<string>();

            if (slotChanges > 0)
                parts.Add(slotChanges == 1
                    ? locService.Get("Obs_Summary_OneSlot")
                    : string.Format(locService.Get("Obs_Summary_NSlots"), slotChanges));

            if (mixerChanges > 0)
                parts.Add(mixerChanges == 1
                    ? locService.Get("Obs_Summary_OneMixerSetting")
                    : string.Format(locService.Get("Obs_Summary_NMixerSettings"), mixerChanges));

            return parts.Count > 0 ? string.Join(locService.Get("Obs_ListSeparator"), parts) : string.Empty;
        }

        internal static string FormatApplyButtonText(int totalChanges)
        {
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
            // Only exactly 1 takes the singular text. Zero and other counts use the plural
            // template, so 0 gives the plural wording with 0.
            return totalChanges == 1
                ? locService.Get("Obs_Apply_OneChange")
                : string.Format(locService.Get("Obs_Apply_NChanges"), totalChanges);
        }

        internal static string FormatDisabledSlotsWarning(int disabledSlotCount, string disabledSlotNames)
        {
            var locService = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
            // No warning for zero or negative counts. The names string is put into the template
            // exactly as given.
            if (disabledSlotCount <= 0) return string.Empty;
            return disabledSlotCount == 1
                ? string.Format(locService.Get("Obs_Warning_SlotDisabled_One"), disabledSlotNames)
                : string.Format(locService.Get("Obs_Warning_SlotDisabled_Many"), disabledSlotNames);
        }

        /// <summary>
        /// The first row gets no top padding and every other row gets 8. The bottom padding is 8
        /// for every row.
        /// </summary>
        internal static Thickness GetRowPadding(bool isFirst, bool isLast)
            => new(0, isFirst ? 0 : 8, 0, 8);

        /// <summary>
        /// A 1-pixel bottom divider on every row except the last.
        /// </summary>
        internal static Thickness GetRowBorderThickness(bool isLast)
            => new(0, 0, 0, isLast ? 0 : 1);

        // Each row's border and padding depend on its position in the list,
        // so they are applied here as the ItemsRepeater prepares the element.
        private void OnBackupEntryPrepared(ItemsRepeater sender, ItemsRepeaterElementPreparedEventArgs args)
        {
            if (ViewModel is null)
                return;

            // The row template's root element is a Border.
            if (args.Element is not Border border)
                return;

            var index = args.Index;
            // First and last are judged against the filtered entry count. For example, with three
            // entries, index 0 gets no top padding, index 2 gets no bottom border, and index 1
            // gets both.
            var count = ViewModel.FilteredBackupEntries.Count;
            bool isFirst = index == 0;
            bool isLast  = index == count - 1;
            border.BorderThickness = GetRowBorderThickness(isLast);
            border.Padding         = GetRowPadding(isFirst, isLast);
        }
    }
}
