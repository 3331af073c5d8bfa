/*
 * Shows a routing conflict dialog whenever the reconciler reports conflicts, one dialog at a time.
 * Build subscribes once; a report that arrives while a dialog is open, or when there is no main
 * window, is logged and dropped, not queued. Otherwise a new view model is built over the
 * conflicts and the shared mixer services and the dialog is shown without awaiting it. The view
 * model's completion event and the created dialog both go to readyGuard with a Hide action. After
 * the dialog returns or fails, the handler is detached, the view model disposed and the open flag
 * cleared.
 */
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.Views.WaveCast;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast;

public sealed class WaveCastRoutingConflictPromptService : IWaveCastRoutingConflictPromptService, IDisposable
{
    private readonly IWaveCastRoutingReconciler                                       _reconciler;
    private readonly IDialogService                                                   _dialogService;
    private readonly IWaveCastEngine                                                  _engine;
    private readonly IAudioMixer                                                      _audioMixer;
    private readonly MixingTableViewModel                                             _mixingTableVm;
    private readonly RemoteMixerViewModel                                             _remoteMixerVm;
    private readonly ILocalizationManager                                             _localization;
    private readonly ILogger<WaveCastRoutingConflictPromptService>                    _logger;
    /// <summary>
    /// Set before the dialog task starts and cleared in its finally block, so it spans the whole
    /// life of the dialog.
    /// </summary>
    private          bool                                                             _dialogOpen;
    private          bool                                                             _built;

    public WaveCastRoutingConflictPromptService(
        IWaveCastRoutingReconciler                        reconciler,
        IDialogService                                    dialogService,
        IWaveCastEngine                                   engine,
        IAudioMixer                                       audioMixer,
        MixingTableViewModel                              mixingTableVm,
        RemoteMixerViewModel                              remoteMixerVm,
        ILocalizationManager                              localization,
        ILogger<WaveCastRoutingConflictPromptService>     logger)
    {
        _reconciler    = reconciler;
        _dialogService = dialogService;
        _engine        = engine;
        _audioMixer    = audioMixer;
        _mixingTableVm = mixingTableVm;
        _remoteMixerVm = remoteMixerVm;
        _localization  = localization;
        _logger        = logger;
    }

    public void Build()
    {
        if (_built) { return; }
        _built = true;

        _reconciler.ConflictsDetected += OnConflictsDetected;
    }

    private void OnConflictsDetected(object? sender, IReadOnlyList<WaveCastRoutingConflict> conflicts)
    {
        if (_dialogOpen)
        {
            _logger.LogWarning("Wave Cast routing conflict dialog already open — ignoring a second ConflictsDetected");
            return;
        }

        var window = ApplicationBase.Current.MainWindow;
        if (window is null)
        {
            _logger.LogWarning("No active window available to host the Wave Cast routing conflict dialog");
            return;
        }

        // Set before starting ShowAsync so a report raised while the dialog is being created is
        // ignored.
        _dialogOpen = true;
        // A fresh view model per dialog, owned by ShowAsync, which disposes it.
        var viewModel = new WaveCastRoutingConflictViewModel(conflicts, _reconciler, _engine, _audioMixer, _mixingTableVm, _remoteMixerVm, _localization);
        // Not awaited; failures while showing are caught and logged inside ShowAsync.
        _ = ShowAsync(window, viewModel);
    }

    private async Task ShowAsync(IWindowBase window, WaveCastRoutingConflictViewModel viewModel)
    {
        var readyGuard = new EarlyCompletionGuard<WaveCastRoutingConflictDialog>();

        // Completion is passed through readyGuard, not to the dialog directly, because it can fire
        // before the configure callback has handed over the dialog.
        void OnReconciliationCompleted(object? s, EventArgs e) =>
            readyGuard.OnCompleted(d => d.Hide());
        // Attached before the dialog is shown, so a completion raised during showing is not
        // missed.
        viewModel.ReconciliationCompleted += OnReconciliationCompleted;

        try
        {
            await _dialogService.ShowDialogAsync<WaveCastRoutingConflictDialog>(
                window,
                d =>
                {
                    d.ViewModel = viewModel;
                    // The dialog is handed to readyGuard as soon as it is configured, together
                    // with the same Hide action used for completion.
                    readyGuard.OnReady(d, dlg => dlg.Hide());
                });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to show the Wave Cast routing conflict dialog");
        }
        finally
        {
            // Detached before disposing, so the handler is not left on a disposed view model.
            viewModel.ReconciliationCompleted -= OnReconciliationCompleted;
            viewModel.Dispose();
            _dialogOpen = false;
        }
    }

    public void Dispose()
    {
        // Detaches the handler; a dialog that is already open is left as it is.
        _reconciler.ConflictsDetected -= OnConflictsDetected;
    }
}
