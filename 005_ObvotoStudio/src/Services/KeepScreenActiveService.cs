using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Windows.Win32;
using Windows.Win32.System.Power;
using AppSettings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.Services;

/// <summary>
/// Keeps the display on (no screen saver, no display sleep) while any reason asks for it and
/// the user's setting for that reason allows it. Each reason counts once, however often it is
/// asked for.
/// </summary>
internal sealed class KeepScreenActiveService(ISettingsService settings, IDispatcherQueueWrapper dispatcher, ILogger<KeepScreenActiveService> log) : IKeepScreenActiveService
{
    private readonly Lock _lock = new();
    private readonly HashSet<IKeepScreenActiveService.KeepActiveReason> _reasons = [];

    public void SuspendScreenSaver(IKeepScreenActiveService.KeepActiveReason reason)
    {
        if (!IsAllowed(reason))
        {
            return;
        }

        using (_lock.EnterScope())
        {
            if (_reasons.Add(reason) && _reasons.Count == 1)
            {
                Apply(keepActive: true);
            }
        }
    }

    public void StopSuspendingScreenSaver(IKeepScreenActiveService.KeepActiveReason reason)
    {
        using (_lock.EnterScope())
        {
            if (_reasons.Remove(reason) && _reasons.Count == 0)
            {
                Apply(keepActive: false);
            }
        }
    }

    private bool IsAllowed(IKeepScreenActiveService.KeepActiveReason reason) => reason switch
    {
        IKeepScreenActiveService.KeepActiveReason.FullScreen => settings.Get(AppSettings.SuspendScreenSaverInFullScreen),
        IKeepScreenActiveService.KeepActiveReason.IsRecording => settings.Get(AppSettings.SuspendScreenSaverWhileRecording),
        IKeepScreenActiveService.KeepActiveReason.ApplicationRunning => settings.Get(AppSettings.SuspendScreenSaverWhileAppRunning),
        _ => false,
    };

    /// <summary>
    /// The execution state belongs to the thread that sets it and ends with that thread, so it is
    /// always set on the UI thread, which lives as long as the app.
    /// </summary>
    private void Apply(bool keepActive)
    {
        var state = keepActive
            ? EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_DISPLAY_REQUIRED | EXECUTION_STATE.ES_SYSTEM_REQUIRED
            : EXECUTION_STATE.ES_CONTINUOUS;
        dispatcher.TryEnqueue(() =>
        {
            if (PInvoke.SetThreadExecutionState(state) == 0)
            {
                log.LogWarning("Setting the execution state to {State} failed", state);
            }
        });
    }
}
