/*
 * A WinUI settings page for opening and choosing the VST2 and VST3 plugin folders, scanning for
 * plugins behind a progress dialog, and unblocking all plugins. On each navigation to the page it
 * resolves the effects and plugin-management view models from the app's service provider. It then
 * refreshes the plugin list under a cancellation token that lasts until the page is left. Choosing
 * a VST2 folder outside the typical install folders asks for confirmation: confirming starts a
 * VST2-only scan, and declining restores the previous folder. A scan reports through the host
 * service's events, runs off the UI thread, and marshals dialog updates back through the
 * dispatcher queue.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.ViewModels.Settings;
using Obvoto.WaveLink.Views.Notifications;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Settings;

/// <summary>
///     Provides a <see cref="Microsoft.UI.Xaml.Controls.Page" /> that is displayed when is requested to display audio
///     effects settings.
/// </summary>
public sealed partial class AudioEffectsSettingsView : Page, IDisposable
{
    /// <summary>
    ///     The common Program Files VST2 directories used by popular industry standard DAWs such as Ableton Live,
    ///     Pro Tools, Reaper, and FL Studio.
    /// </summary>
    private static readonly string[] TypicalVst2Paths = BuildTypicalVst2Paths();
    /// <summary>
    /// Token for refreshes started by this page; it is replaced on each navigation here and
    /// cancelled and cleared on navigation away or Dispose, so a refresh from an earlier visit
    /// stops.
    /// </summary>
    private CancellationTokenSource? _navigationCts;
    private SettingsViewModel? ViewModel { get; set; }
    private AudioEffectsSettingsViewModel? EffectsViewModel { get; set; }
    private ManagePluginsViewModel? ManagePluginsViewModel { get; set; }

    /// <summary>
    ///     Initializes a new instance of the <see cref="AudioEffectsSettingsView" /> class.
    /// </summary>
    public AudioEffectsSettingsView() => InitializeComponent();

    public void Dispose()
    {
        _navigationCts?.Dispose();
        _navigationCts = null;
    }

    /// <inheritdoc />
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        // The as cast yields null instead of throwing when the navigation parameter is not a
        // SettingsViewModel.
        ViewModel = e.Parameter as SettingsViewModel;
        EffectsViewModel = App.Current.Services.GetRequiredService<AudioEffectsSettingsViewModel>();
        ManagePluginsViewModel = App.Current.Services.GetRequiredService<ManagePluginsViewModel>();

        // The previous source is cancelled before it is disposed, so a refresh still running from
        // an earlier navigation sees cancellation before the new token takes over.
        _navigationCts?.Cancel();
        _navigationCts?.Dispose();
        _navigationCts = new CancellationTokenSource();
        await ManagePluginsViewModel.RefreshAsync(_navigationCts.Token);

        // The base call runs only after the refresh has been awaited.
        base.OnNavigatedTo(e);
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        _navigationCts?.Cancel();
        _navigationCts?.Dispose();
        _navigationCts = null;
        // Clearing the view models makes the commands and the click handler return early once the
        // page has been left.
        ViewModel = null;
        EffectsViewModel = null;
        ManagePluginsViewModel = null;
    }

    /// <summary>
    ///     Builds a list of the most commonly used VST2 plugin paths.
    /// </summary>
    /// <returns>List of VST2 directory paths.</returns>
    private static string[] BuildTypicalVst2Paths()
    {
        var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        var programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        var commonProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
        var commonProgramFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);

        // No entry ends in a separator, which matches the trimmed comparison in the folder picker;
        // with Program Files at C:\Program Files, the first entry is C:\Program
        // Files\Steinberg\VSTPlugins.
        return new[]
        {
            Path.Combine(programFiles, @"Steinberg\VSTPlugins"),
            Path.Combine(programFiles, @"Vstplugins"),
            Path.Combine(commonProgramFiles, "VST2"),
            Path.Combine(programFilesX86, @"Steinberg\VSTPlugins"),
            Path.Combine(programFilesX86, @"Vstplugins"),
            Path.Combine(commonProgramFilesX86, "VST2")
        };
    }

    /// <summary>
    ///     Opens the VST3 plugins directory.
    /// </summary>
    [RelayCommand]
    private async Task OpenVST3DirectoryAsync()
    {
        // Does nothing when the page has not been navigated to or has been left.
        if (EffectsViewModel is null)
        {
            return;
        }

        await EffectsViewModel.LauncherWrapper.LaunchFolderAsync(EffectsViewModel.VST3Path);
    }

    /// <summary>
    ///     Opens the VST2 plugins directory.
    /// </summary>        
    [RelayCommand]
    private async Task OpenVST2DirectoryAsync()
    {
        if (EffectsViewModel is null)
        {
            return;
        }

        await EffectsViewModel.LauncherWrapper.LaunchFolderAsync(EffectsViewModel.Vst2Path);
    }

    /// <summary>
    ///     Opens the VST2 plugins directory picker and checks if it's set to a typical location.
    /// </summary>        
    [RelayCommand]
    private async Task OpenVST2DirectoryPickerAsync()
    {
        if (EffectsViewModel is null)
        {
            return;
        }

        // Get the old directory path
        var oldDirectory = EffectsViewModel.Vst2Path;
        var fileOpenDialog = new FileOpenDialogWrapper
        {
            WindowHandle = App.Current.MainWindow?.Hwnd ?? Windows.Win32.Foundation.HWND.Null,
            IsFolderPicker = true,
            DefaultFolder = oldDirectory
        };
        var newDirectory = await fileOpenDialog.ShowAsync();

        // An empty result, or the same folder differing only in letter case, leaves the setting
        // unchanged.
        if (string.IsNullOrEmpty(newDirectory) || string.Equals(newDirectory, oldDirectory, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // Checked again because leaving the page while the picker was open clears
        // EffectsViewModel.
        if (EffectsViewModel is null)
        {
            return;
        }

        var effectsViewModel = EffectsViewModel;
        // The new path is stored before any confirmation; if there is no owner window or the path
        // is typical, it stays as set.
        effectsViewModel.Vst2Path = newDirectory;
        var dialogService = App.Current.Services.GetRequiredService<IDialogService>();
        var ownerWindow = dialogService.GetRecommendedOwnerWindow(this);

        if (ownerWindow is null)
        {
            return;
        }

        // Trailing slashes are trimmed, so C:\Program Files\vstplugins\ matches C:\Program
        // Files\Vstplugins under the case-insensitive comparison.
        var isTypicalPath = TypicalVst2Paths.Any(p => string.Equals(p, newDirectory.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase));

        if (isTypicalPath)
        {
            return;
        }

        // A Primary result keeps the folder and scans only VST2; any other result falls through
        // and restores the old folder.
        if (await dialogService.ShowDialogAsync<Vst2FolderCheckDialog>(ownerWindow) == ContentDialogResult.Primary)
        {
            await ScanForPluginsWithDialogAsync(PluginFormat.VST2);
            return;
        }

        effectsViewModel.Vst2Path = oldDirectory;
    }

    /// <summary>
    ///     Scans for new audio plugins.
    /// </summary>
    [RelayCommand]
    private Task ScanForPluginsAsync() =>
        ScanForPluginsWithDialogAsync();

    /// <summary>
    ///     Shows a progress bar while plugins are being scanned. The dialog is automatically closed when
    ///     scanning has finished. The action may be cancellable to the user by pressing "Cancel" in the progress bar.
    /// </summary>
    /// <param name="format">
    ///     The audio plugin format to scan.
    ///     <br />
    ///     Defaults to <see cref="PluginFormat.All" />. All formats will be scanned if this is the case.
    /// </param>
    private async Task ScanForPluginsWithDialogAsync(PluginFormat format = PluginFormat.All)
    {
        var audioPluginHost = App.Current.Services.GetRequiredService<IAudioPluginHostService>();
        var dialogService = App.Current.Services.GetRequiredService<IDialogService>();
        var ownerWindow = dialogService.GetRecommendedOwnerWindow(this);

        if (ownerWindow is null)
        {
            return;
        }

        // Captured on the UI thread so that scanner events raised on other threads can post dialog
        // work back to it.
        var dispatcher = DispatcherQueue.GetForCurrentThread();
        // These locals are shared by the event handlers, the dialog callback and the background
        // scan task.
        PluginScanResult? scanResult = null;
        var scanCompleted = false;
        PluginScanProgressDialog? progressDialog = null;

        EventHandler<PluginScanResult> scanResultHandler = (sender, e) =>
        {
            scanResult = e;
            scanCompleted = true;
            dispatcher.TryEnqueue(() => progressDialog?.Hide());
        };

        EventHandler<PluginScannerProgressUpdate> progressHandler = (sender, e) =>
        {
            // The normalized progress is scaled to a percentage, so 0.25 is shown as 25.
            dispatcher.TryEnqueue(() => progressDialog?.UpdateProgress(e.NormalizedProgress() * 100d));
        };

        // Subscribing before the scan starts means early events are not missed; the finally block
        // always unsubscribes.
        audioPluginHost.PluginScannerProgressChanged += progressHandler;
        audioPluginHost.PluginScanFinished += scanResultHandler;

        var scanCancelled = false;

        try
        {
            // The callback hands over the dialog instance. If the scan finished before the dialog
            // existed, the handler's Hide found progressDialog null, so the dialog is closed here
            // instead.
            var dialogTask = dialogService.ShowDialogAsync<PluginScanProgressDialog>(ownerWindow, d =>
            {
                progressDialog = d;

                if (scanCompleted)
                {
                    d.Hide(); // scan is done, close
                }
            });

            // The scan runs on the thread pool without being awaited; the rest of the method waits
            // on the dialog task.
            _ = Task.Run(async () =>
            {
                try
                {
                    await audioPluginHost.ScanForPluginsAsync(format);
                }
                catch
                {
                    // On failure scanResult stays null, so once the dialog closes the no-results
                    // dialog is shown.
                    dispatcher.TryEnqueue(() =>
                    {
                        scanCompleted = true;
                        progressDialog?.Hide(); // Always close the dialog so the user isn't left hanging
                    });
                }
            });

            // The dialog closing with None before the scan completed is treated as a user cancel.
            // A close caused by Hide after completion also returns None, but then scanCompleted is
            // already true.
            if (await dialogTask == ContentDialogResult.None && !scanCompleted)
            {
                scanCancelled = true;
                audioPluginHost.CancelScan();
            }
        }
        finally
        {
            audioPluginHost.PluginScanFinished -= scanResultHandler;
            audioPluginHost.PluginScannerProgressChanged -= progressHandler;
        }

        if (scanCompleted && !scanCancelled)
        {
            // The result dialog is shown if any of the four lists is non-empty; otherwise the
            // no-results dialog is shown.
            if (scanResult is not null
                && (scanResult.AddedPlugins.Count > 0 || scanResult.BrokenPluginFilenames.Count > 0
                    || scanResult.IncompatiblePluginFilenames.Count > 0 || scanResult.InstrumentPluginFilenames.Count > 0))
            {
                await dialogService.ShowDialogAsync<PluginScanResultDialog>(ownerWindow, d => d.ScanResult = scanResult);
            }
            else
            {
                await dialogService.ShowDialogAsync<PluginScanNoResultsDialog>(ownerWindow);
            }
        }

        if (ManagePluginsViewModel is not null)
        {
            // The refresh runs even after a cancel, using the current navigation token, or None if
            // the page has been left.
            await ManagePluginsViewModel.RefreshAsync(_navigationCts?.Token ?? CancellationToken.None);
        }
    }

    // ReSharper disable once AsyncVoidMethod
    private async void OnUnblockAllClick(object sender, RoutedEventArgs e)
    {
        // The local copy keeps working after the awaits below even if navigating away clears the
        // property.
        var managePluginsViewModel = ManagePluginsViewModel;

        if (managePluginsViewModel is null)
        {
            return;
        }

        var dialogService = App.Current.Services.GetRequiredService<IDialogService>();
        var ownerWindow = dialogService.GetRecommendedOwnerWindow(this);

        if (ownerWindow is null)
        {
            return;
        }

        // Only a Primary result unblocks; closing or a secondary choice leaves plugins as they
        // are.
        if (await dialogService.ShowDialogAsync<UnblockAllPluginsDialog>(ownerWindow) == ContentDialogResult.Primary)
        {
            await managePluginsViewModel.UnblockAllAsync();
        }
    }
}
