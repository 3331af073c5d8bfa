/*
 * Shows the first-connection dialog for a WaveCast peer on the main window and returns the user's
 * choice. Only one such dialog can be open; a second ShowAsync while one is open returns None
 * immediately, as do a missing main window and any failure while showing. The dialog instance is
 * held only while it is open, so DismissIfOpen can hide it, and the finally block clears both the
 * instance and the open flag.
 */
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Views.WaveCast;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.WaveCast;

public sealed class WaveCastConnectionApprovalDialogService : IWaveCastConnectionApprovalDialogService
{
    private readonly ILogger<WaveCastConnectionApprovalDialogService> _logger;
    /// <summary>
    /// Set before any await and cleared in finally, so it covers the whole time the dialog is up.
    /// </summary>
    private bool                                                       _dialogOpen;
    private WaveCastFirstConnectionDialog?                             _dialog;

    public WaveCastConnectionApprovalDialogService(ILogger<WaveCastConnectionApprovalDialogService> logger)
    {
        _logger = logger;
    }

    public async Task<WaveCastFirstConnectionChoice> ShowAsync(string remoteName, string peerDisplayName)
    {
        if (_dialogOpen)
        {
            return WaveCastFirstConnectionChoice.None;
        }
        _dialogOpen = true;
        try
        {
            var uiService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
            var window    = ApplicationBase.Current.MainWindow;
            if (window is null)
            {
                return WaveCastFirstConnectionChoice.None;
            }
            await uiService.ShowDialogAsync<WaveCastFirstConnectionDialog>(
                window,
                d =>
                {
                    d.SetPeerName(remoteName, peerDisplayName);
                    _dialog = d;
                });
            // Read after the dialog has closed; None if the configure callback never ran.
            return _dialog?.Choice ?? WaveCastFirstConnectionChoice.None;
        }
        catch (Exception ex)
        {
            _logger.LogError(
                ex,
                "Failed to show WaveCastFirstConnectionDialog for peer {RemoteName}",
                remoteName);
            return WaveCastFirstConnectionChoice.None;
        }
        finally
        {
            // Cleared so DismissIfOpen does nothing once ShowAsync has returned.
            _dialog     = null;
            _dialogOpen = false;
        }
    }

    public void DismissIfOpen()
    {
        _dialog?.Hide();
    }
}
