using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Services.Devices;
using Obvoto.Prompter.ViewModels.Devices;

using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Licensing;

/// <summary>
/// Reports whether an Obvoto Prompter is listed, for the hardware unlock of the Virtual Prompter.
/// </summary>
/// <remarks>
/// The Virtual Prompter is unlocked while the device registry lists at least one Prompter. <see cref="GetState"/> answers for
/// <c>prompter.virtual</c> only; every other feature is not relevant to this source. <see cref="StateChanged"/> is raised when the
/// presence changes and when the Prompters connected at launch have been listed.
/// </remarks>
[RegisterAsSingle]
internal sealed partial class HardwarePrompterEntitlementSource : IEntitlementSource, IHardwarePrompterPresence
{
    private readonly IPrompterDeviceRegistry _prompters;
    private readonly ILogger<HardwarePrompterEntitlementSource> _log;

    /// <summary>
    /// Only ever set, never cleared, so one connection anywhere in the session is remembered after
    /// the device leaves.
    /// </summary>
    private bool _wasConnectedThisSession;
    /// <summary>
    /// Latches true once the registry reports the launch Prompters listed; used to answer
    /// "checking" until then.
    /// </summary>
    private bool _hasEnumerated;

    // Read on every feature check and written on the UI thread by the registry handlers.
    private readonly Lock _lock = new();

    /// <summary>
    /// The serial numbers of the prompters currently listed, copied from <see cref="IPrompterDeviceRegistry.Devices"/> on the UI
    /// thread, so that feature checks on other threads never enumerate the registry's collection.
    /// </summary>
    private readonly HashSet<string> _listedSerialNumbers = new(StringComparer.Ordinal);

    public HardwarePrompterEntitlementSource(
        IPrompterDeviceRegistry prompters,
        IDispatcherQueueWrapper dispatcher,
        ILogger<HardwarePrompterEntitlementSource> log) {
        _prompters = prompters;
        _log = log;

        // Follow the registry's own changes and the end of its launch wait.
        _prompters.DevicesChanged += OnPromptersChanged;
        // Same handler for both events: the copy reads both the device list and the launch flag,
        // so either change is covered.
        _prompters.LaunchPromptersListed += OnPromptersChanged;

        // On the UI thread: the registry's collections are mutated there, and enumerating one on another thread races.
        if (!dispatcher.TryEnqueue(CopyListedPrompters)) {
            // If the queue refuses, the set stays empty and the feature reads locked until the
            // registry next raises an event.
            LogCopyNotQueued();
        }
    }

    /// <inheritdoc />
    public event EventHandler<IEntitlementSource, EntitlementChangedEventArgs>? StateChanged;

    /// <inheritdoc />
    public bool IsConnected {
        get {
            using var scope = _lock.EnterScope();
            return _listedSerialNumbers.Count > 0;
        }
    }

    /// <inheritdoc />
    public bool WasConnectedThisSession {
        get {
            using var scope = _lock.EnterScope();
            return _wasConnectedThisSession;
        }
    }

    /// <inheritdoc />
    public bool HasEnumerated {
        get {
            using var scope = _lock.EnterScope();
            return _hasEnumerated;
        }
    }

    /// <inheritdoc />
    public EntitlementState GetState(string featureId) => featureId switch {
        "prompter.virtual" => IsConnected ? EntitlementState.Unlocked : EntitlementState.Locked,
        _ => EntitlementState.NotRelevant,
    };

    /// <inheritdoc />
    public Task RefreshAsync(CancellationToken cancellationToken) => Task.CompletedTask;

    /// <inheritdoc />
    public void Dispose() {
        _prompters.DevicesChanged -= OnPromptersChanged;
        _prompters.LaunchPromptersListed -= OnPromptersChanged;
    }

    /// <summary>
    /// Assumes the registry raises both events on the UI thread, where enumerating its collection
    /// is allowed.
    /// </summary>
    private void OnPromptersChanged(object? sender, EventArgs e) => CopyListedPrompters();

    private void CopyListedPrompters() {
        // Serials are copied outside the lock so the registry's collection is never enumerated
        // while feature checks wait on it.
        var serialNumbers = _prompters.Devices.OfType<ObvotoPrompterViewModel>()
                                      .Select(prompter => prompter.SerialNumber)
                                      .ToList();
        var launchWaitDecided = _prompters.AreLaunchPromptersListed;

        var isChanged = false;
        var launchWaitAnswered = false;
        using (_lock.EnterScope()) {
            // Only the empty/non-empty edge matters; swapping one Prompter for another with no gap
            // raises nothing.
            var wasConnected = _listedSerialNumbers.Count > 0;
            _listedSerialNumbers.Clear();
            _listedSerialNumbers.UnionWith(serialNumbers);
            var isConnected = _listedSerialNumbers.Count > 0;
            _wasConnectedThisSession |= isConnected;
            isChanged = isConnected != wasConnected;
            // True only on the first copy that sees the launch wait decided, so the launch event
            // fires at most once.
            launchWaitAnswered = launchWaitDecided && !_hasEnumerated;
            _hasEnumerated |= launchWaitDecided;
        }

        if (isChanged) {
            LogPresenceChanged(serialNumbers.Count);
        }

        if (launchWaitAnswered) {
            LogLaunchPromptersListed(serialNumbers.Count);
        }

        // Raised outside the lock so handlers that read IsConnected or GetState do not deadlock.
        if (isChanged || launchWaitAnswered) {
            StateChanged?.Invoke(this, new EntitlementChangedEventArgs("prompter.virtual"));
        }
    }

    [LoggerMessage(Level = LogLevel.Information, Message = "{Count} Obvoto Prompter(s) listed; the Virtual Prompter is hardware-unlocked while at least one is")]
    private partial void LogPresenceChanged(int count);

    [LoggerMessage(Level = LogLevel.Information, Message = "Prompters connected at launch are listed: {Count}")]
    private partial void LogLaunchPromptersListed(int count);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Could not queue the first copy of the listed prompters; waiting for the next change")]
    private partial void LogCopyNotQueued();
}
