/*
 * Keeps one consolidated, observable list of audio sessions across all devices, leaving out null
 * and blacklisted sessions. RefreshSessions rebuilds this list under the collection's lock. It
 * runs at construction, on every device session change, on any device add, remove or other change,
 * and after hibernation recovery. Per-device SessionsChanged subscriptions follow the device
 * manager's change events and are detached in Dispose. SessionsChanged is raised after device
 * session changes and after the resume refresh, but not after device changes alone.
 */
using System.Collections.ObjectModel;
using Obvoto.WaveLink.AppLogic.Collections;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting;

/// <inheritdoc />
internal sealed class AudioSessionsObserverService : IAudioSessionsObserverService
{
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IBlacklistProvider _blacklistProvider;
    /// <summary>
    /// Backing list, exposed read-only through Sessions; every edit here goes through DoLocked.
    /// </summary>
    private readonly ConcurrentObservableCollection<IAudioDeviceSession> _sessions = [];
    private readonly ILogger<AudioSessionsObserverService> _log;

    /// <summary>
    /// Initializes a new instance of the <see cref="AudioSessionsObserverService"/> class.
    /// </summary>
    public AudioSessionsObserverService(IAudioDeviceManager audioDeviceManager, IBlacklistProvider blacklistProvider,
                                        ILogger<AudioSessionsObserverService> log)
    {
        _audioDeviceManager = audioDeviceManager;
        _blacklistProvider = blacklistProvider;
        _log = log;

        // Wraps the same collection, so later edits show through Sessions without reassigning it.
        Sessions = new ReadOnlyObservableCollection<IAudioDeviceSession>(_sessions);
        RefreshSessions();

        // Subscribe to session changes on all devices.
        foreach (var device in _audioDeviceManager.GetAllAudioDevices())
        {
            device.SessionsChanged += OnAudioDeviceSessionsChanged;
        }

        // Subscribe to device additions/removals to maintain subscriptions.
        _audioDeviceManager.AudioDeviceChange += OnAudioDeviceChanged;

        // Refresh session subscriptions and the snapshot after S3 resume.
        _audioDeviceManager.PostHibernationRecoveryCompleted += OnPostHibernationRecoveryCompleted;
    }

    /// <inheritdoc />
    public event EventHandler? SessionsChanged;

    /// <inheritdoc />
    public ReadOnlyObservableCollection<IAudioDeviceSession> Sessions { get; }

    /// <summary>
    /// Returns a point-in-time snapshot of all currently tracked sessions.
    /// </summary>
    public ReadOnlyCollection<IAudioDeviceSession> GetSessionsSnapshot()
    {
        return _sessions.GetSnapshot();
    }

    /// <inheritdoc />
    public IEnumerable<IAudioDeviceSession> GetAllSessions()
    {
        // Lazy query: each enumeration re-reads the devices and the blacklist. RefreshSessions
        // therefore materializes it once.
        return _audioDeviceManager.GetAllAudioDevices()
                                  .SelectMany(d => d.Sessions)
                                  .Where(IsValidSession)
                                  .Where(s => !_blacklistProvider.IsForbidden(s.AppInfo));
    }

    /// <summary>
    /// NotNullWhen lets the compiler treat the session as non-null after a true result.
    /// </summary>
    private bool IsValidSession([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] IAudioDeviceSession? session)
    {
        if (session is null)
        {
            _log.LogWarning("Found a null audio session while refreshing app routing sessions");
            return false;
        }

        return true;
    }

    private void RefreshSessions()
    {
        // Taken before the lock, so device queries and blacklist checks run outside it.
        List<IAudioDeviceSession> currentSessions = GetAllSessions().ToList();

        _sessions.DoLocked(
            sessions =>
            {
                // Walks backwards so that RemoveAt does not shift entries not yet visited.
                for (int i = sessions.Count - 1; i >= 0; i--)
                {
                    // Matched by session, not by process id: an entry is replaced when the device
                    // now reports a new session object for that process.
                    if (currentSessions.Contains(sessions[i]))
                    {
                        continue;
                    }

                    sessions.RemoveAt(i);
                }

                foreach (IAudioDeviceSession session in currentSessions)
                {
                    // Keeps at most one session per process ID. If process 42 has session A on one
                    // device and B on another, the first refresh adds A and skips B. Later
                    // refreshes keep A while it is current, and only once A disappears is B added.
                    if (sessions.Any(s => s.ProcessId == session.ProcessId))
                    {
                        continue;
                    }

                    sessions.Add(session);
                }
            });
    }

    /// <inheritdoc />
    public void RefreshFromCurrentDevices()
    {
        // Refresh event subscriptions and session registrations on all devices.
        foreach (IMMAudioDeviceModel device in _audioDeviceManager.GetAllAudioDevices())
        {
            // Removing before adding leaves exactly one handler per device, even if one was
            // already attached.
            device.SessionsChanged -= OnAudioDeviceSessionsChanged;
            device.SessionsChanged += OnAudioDeviceSessionsChanged;
            // The device refreshes its own session registration first, so the rebuild below reads
            // its updated sessions.
            device.RefreshSessionRegistration();
        }

        RefreshSessions();
    }

    private void OnAudioDeviceChanged(object? sender, (IMMAudioDeviceModel Device, DeviceAction ChangeType) e)
    {
        // Added attaches and Removed detaches. Any other change type re-attaches, which also
        // leaves a single handler.
        if (e.ChangeType == DeviceAction.Added)
        {
            e.Device.SessionsChanged += OnAudioDeviceSessionsChanged;
        }
        else if (e.ChangeType == DeviceAction.Removed)
        {
            e.Device.SessionsChanged -= OnAudioDeviceSessionsChanged;
        }
        else
        {
            // Refresh event subscriptions.
            e.Device.SessionsChanged -= OnAudioDeviceSessionsChanged;
            e.Device.SessionsChanged += OnAudioDeviceSessionsChanged;
        }

        // Refresh the consolidated sessions list.
        RefreshSessions();
    }

    /// <summary>
    /// The sender is ignored: any one device's change rebuilds the list from all devices.
    /// </summary>
    private void OnAudioDeviceSessionsChanged(object? sender, EventArgs e)
    {
        // Refresh the consolidated sessions list.
        RefreshSessions();

        // Forward the event.
        SessionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The work runs on the thread pool, so SessionsChanged fires there rather than on the caller's
    /// thread. Errors are logged, not rethrown.
    /// </summary>
    private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e)
    {
        _log.LogInformation("S3 resume completed — refreshing audio session subscriptions and snapshot.");

        // Run on a background task so the handler returns promptly.
        _ = Task.Run(() =>
                     {
                         try
                         {
                             RefreshFromCurrentDevices();
                             var snapshot = GetSessionsSnapshot();
                             _log.LogDebug(
                                 "Session snapshot after S3 resume holds {Count} session(s): [{Sessions}]",
                                 snapshot.Count,
                                 string.Join(", ", snapshot.Select(s => $"{s.AppInfo.DisplayName}/{s.ProcessId}={s.State}")));
                             SessionsChanged?.Invoke(this, EventArgs.Empty);
                         }
                         catch (Exception ex)
                         {
                             _log.LogError(ex, "Refreshing audio session subscriptions after S3 resume failed.");
                         }
                     });
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Detaches from the manager and from each device it lists now. A device that was
        // subscribed earlier but is no longer listed keeps its handler.
        _audioDeviceManager.PostHibernationRecoveryCompleted -= OnPostHibernationRecoveryCompleted;
        _audioDeviceManager.AudioDeviceChange -= OnAudioDeviceChanged;
        foreach (var device in _audioDeviceManager.GetAllAudioDevices())
        {
            device.SessionsChanged -= OnAudioDeviceSessionsChanged;
        }
    }
}
