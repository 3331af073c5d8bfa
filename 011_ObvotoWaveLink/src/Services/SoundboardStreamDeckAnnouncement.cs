/*
 * Shows the Stream Deck announcement dialog after a soundboard import unless the settings flag
 * says it was already shown, and sets that flag when it shows it. It waits OpenDelay, asks the
 * launcher whether Stream Deck is installed, and shows the dialog only if the owner window passes
 * the readiness probe. Otherwise the flag stays unset and the next import tries again. Failures
 * are logged rather than thrown, and the flag is reset if showing the dialog fails after it was
 * set.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.Services.StreamDeck;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Announces Stream Deck after a soundboard import once the app is ready, and remembers it only
/// when it appears.
/// </summary>
internal sealed class SoundboardStreamDeckAnnouncement
{
    /// <summary>
    /// Measured on the injected TimeProvider, so the wait follows that provider's clock rather than
    /// real time.
    /// </summary>
    internal static readonly TimeSpan OpenDelay = TimeSpan.FromMilliseconds(600);

    private readonly ISettingsService _settings;
    private readonly IDialogService _dialogService;
    private readonly IDialogReadinessProbe _dialogReadiness;
    private readonly IStreamDeckAppLauncher _streamDeckApp;
    private readonly IObvotoLinkService _links;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<SoundboardStreamDeckAnnouncement> _log;

    public SoundboardStreamDeckAnnouncement(
        ISettingsService settings,
        IDialogService dialogService,
        IDialogReadinessProbe dialogReadiness,
        IStreamDeckAppLauncher streamDeckApp,
        IObvotoLinkService links,
        TimeProvider timeProvider,
        ILogger<SoundboardStreamDeckAnnouncement> log)
    {
        _settings = settings;
        _dialogService = dialogService;
        _dialogReadiness = dialogReadiness;
        _streamDeckApp = streamDeckApp;
        _links = links;
        _timeProvider = timeProvider;
        _log = log;
    }

    public async Task ShowAfterImportAsync(IWindowBase owner, IReadOnlyList<SoundboardDemoSound> sounds)
    {
        // Records whether this call wrote the flag, so the catch block reverts only a value it set
        // itself.
        var markedShown = false;
        try
        {
            if (IsShown)
            {
                return;
            }

            // Give the window time to settle; readiness is checked after the delay.
            await Task.Delay(OpenDelay, _timeProvider);

            var installed = await _streamDeckApp.IsInstalledAsync();
            // The setting may have been written during the delay.
            if (IsShown)
            {
                return;
            }

            var readiness = _dialogReadiness.Check(owner);
            if (readiness != DialogReadiness.Ready)
            {
                _log.LogInformation("Stream Deck announcement left for the next import ({Readiness})", readiness);
                return;
            }

            // The flag is written before the dialog is awaited, so another call reaching its
            // second check while this dialog is open returns early instead of showing a second
            // one.
            _settings.Set(AppLogicSettings.SoundboardStreamDeckNewsShown, true);
            markedShown = true;
            var viewModel = new SoundboardStreamDeckAnnouncementViewModel(sounds, installed, _streamDeckApp, _links);
            await _dialogService.ShowDialogAsync<SoundboardStreamDeckAnnouncementDialog>(owner, dialog => dialog.Initialize(viewModel));
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to show the Soundboard's Stream Deck announcement");
            if (markedShown)
            {
                _settings.Set(AppLogicSettings.SoundboardStreamDeckNewsShown, false);
            }
        }
    }

    /// <summary>
    /// Read from settings on every access rather than cached, so the check after the delay sees
    /// writes made meanwhile.
    /// </summary>
    private bool IsShown => _settings.Get(AppLogicSettings.SoundboardStreamDeckNewsShown);
}
