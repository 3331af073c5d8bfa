using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.ViewModels.HWSWMixerTransition;
using Obvoto.WaveLink.Views.HWSWMixerTransition;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Drives the UI flow for hardware-mixer cap overflow: closes any open dialogs and presents
/// <see cref="XLRProSelectChannelsDialog"/> with XLR Pro channels pre-selected, non-selectable
/// and sorted above the others.
/// </summary>
internal sealed class HwMixerInputSelectionService : IHwMixerInputSelectionService
{
    private readonly IDialogService _dialogService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settingsService;
    private readonly ILogger<HwMixerInputSelectionService> _logger;

    public HwMixerInputSelectionService(IDialogService dialogService, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, ILogger<HwMixerInputSelectionService> logger)
    {
        this._dialogService = dialogService;
        this._dispatcher = dispatcher;
        this._settingsService = settingsService;
        this._logger = logger;
    }

    public IReadOnlySet<string>? ResolveOverflow(IReadOnlyDictionary<string, InputSettings> inputSettings, bool isProMode)
    {
        if (!isProMode)
        {
            // Standard mode doesn't use the hardware mixer; nothing to prompt about.
            return null;
        }

        // XLR Pro inputs are not counted against the cap and are always kept; e.g. 9 other inputs
        // plus 2 XLR Pro triggers the prompt, 8 plus any number does not.
        int nonXlrProCount = inputSettings.Count(kvp => kvp.Value.WaveDeviceType != WaveDeviceType.WaveXLRPro);
        if (nonXlrProCount <= 8)
        {
            return null;
        }

        this._logger.LogInformation("Hardware mixer load: {NonXlrProCount} non-XLR-Pro inputs exceed the {Max}-channel limit. Prompting user to choose which to keep.",
                                    nonXlrProCount,
                                    8);

        try
        {
            // Blocks the calling thread until the dialog closes; if this runs on the dispatcher
            // thread the enqueued work cannot start.
            return this._dispatcher.EnqueueAsync(() => this.RunDialogChainAsync(inputSettings), DispatcherQueuePriority.Normal).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // Any failure, including the dialog chain itself, returns null so the caller applies
            // its own drop rule.
            this._logger.LogError(ex, "Hardware-mixer overflow dialog chain failed; deferring to deterministic drop.");
            return null;
        }
    }

    /// <summary>
    /// Runs the two-dialog chain on the UI thread: close active content dialogs, then show
    /// the Xlr Pro selection dialog. Returns the kept input names, or <c>null</c> if the
    /// dialog flow couldn't run or was cancelled.
    /// </summary>
    private async Task<IReadOnlySet<string>?> RunDialogChainAsync(IReadOnlyDictionary<string, InputSettings> inputSettings)
    {
        // Close anything else (NoSoundDialog, ErrorDialog, stale prompts) so we don't stack
        // dialogs or silently dismiss an unrelated prompt when we show ours.
        this._dialogService.CloseAllDialogs();

        IWindowBase? window = this.GetActiveWindow();
        if (window is null)
        {
            this._logger.LogWarning("No active window available to host the overflow dialog; deferring to deterministic drop.");
            return null;
        }

        // Disk-cached device icon GUIDs; viewmodel resolves SVGs at construct time so
        // the dialog renders without a hardware-mixer level fetch.
        IReadOnlyDictionary<string, Guid> deviceIcons = (IReadOnlyDictionary<string, Guid>)this._settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
        XLRProSelectChannelsViewModel viewModel = new(inputSettings, deviceIcons);

        // Mandatory behavior makes the result here decide the flow; anything but Primary falls
        // back to the caller's drop.
        ContentDialogResult result = await this._dialogService.ShowDialogAsync<XLRProSelectChannelsDialog>(window, dialog => dialog.ViewModel = viewModel, DialogBehaviors.Mandatory).ConfigureAwait(true);

        // Secondary is treated as cancel here — for this mandatory dialog there's nothing
        // sensible to do beyond falling back to the deterministic drop.
        if (result != ContentDialogResult.Primary)
        {
            this._logger.LogWarning("Select-channels dialog returned {Result}; deferring to deterministic overflow drop.", result);
            return null;
        }

        // XLR Pro keys are added whatever the viewmodel reports, so they are always kept even if
        // not selected.
        HashSet<string> keep = new(viewModel.GetSelectedInputKeys());
        foreach (KeyValuePair<string, InputSettings> kvp in inputSettings)
        {
            if (kvp.Value.WaveDeviceType == WaveDeviceType.WaveXLRPro)
            {
                keep.Add(kvp.Key);
            }
        }

        return keep;
    }

    private IWindowBase? GetActiveWindow()
    {
        // Same singleton the framework uses for null-XamlRoot dialogs (modal dimming silently
        // doesn't apply there). Avoids picking the wrong window in OOBE → main handoff.
        return ApplicationBase.Current.MainWindow;
    }
}
