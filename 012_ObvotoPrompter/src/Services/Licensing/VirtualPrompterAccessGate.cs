using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.Studio.Common.Models;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Licensing;

/// <summary>
/// Answers whether the Prompter page's Virtual Prompter card starts locked, and why, from the resolved entitlement state, and
/// republishes only when that answer changes.
/// </summary>
/// <remarks>
/// <para>
/// The reasons are those of <see cref="VirtualPrompterLockReason"/>: still checking, the Prompter was disconnected, signed out,
/// purchase not confirmed, or no purchase. They are derived from <see cref="IFeatureEntitlementService.GetState"/>,
/// <see cref="ILicenseCheckStatus.GetLastOutcome"/> and the <see cref="IHardwarePrompterPresence"/>.
/// </para>
/// <para>
/// The gate listens to entitlement changes and republishes, so a consumer never reads a stale answer. It checks only when asked
/// (<see cref="CheckNowAsync"/>).
/// </para>
/// <para>
/// <b>Certainty.</b> Until the hardware presence has reported in and the license check has an outcome, the gate answers
/// "checking" rather than a reason that may change a moment later. Past a bounded launch wait it decides without those answers.
/// </para>
/// </remarks>
[GenerateAutoInterface]
[RegisterAsSingle]
internal sealed partial class VirtualPrompterAccessGate : IVirtualPrompterAccessGate
{
    private readonly IFeatureEntitlementService _entitlements;
    private readonly ILicenseCheckStatus _licenseStatus;
    private readonly IFeatureProductProvider _products;
    private readonly IHardwarePrompterPresence _hardware;
    private readonly ILogger<VirtualPrompterAccessGate> _log;

    private readonly record struct Access(bool IsUnlocked, VirtualPrompterLockReason LockReason) {
        /// <summary>The answer when licensing is off or the feature is unlocked.</summary>
        public static Access Unlocked { get; } = new(IsUnlocked: true, LockReason: VirtualPrompterLockReason.None);

        /// <summary>
        /// The answer while the lock has not settled yet: the card holds still rather than show a reason that may change.
        /// </summary>
        public static Access CheckingAccess { get; } = new(IsUnlocked: false, LockReason: VirtualPrompterLockReason.CheckingAccess);
    }

    /// <summary>
    /// The last answer sent to consumers; Republish compares against it so unchanged answers raise
    /// nothing.
    /// </summary>
    private Access _published;

    /// <summary>
    /// Latches true; once settled, the gate never answers "checking" again.
    /// </summary>
    private bool _isSettled;
    private bool _launchWaitElapsed;
    private ITimer? _launchWaitTimer;

    // Read by consumers, written by the timer callback and the entitlement handler, which may run on different threads.
    private readonly Lock _lock = new();

    public VirtualPrompterAccessGate(
        IFeatureEntitlementService entitlements,
        ILicenseCheckStatus licenseStatus,
        IFeatureProductProvider products,
        IHardwarePrompterPresence hardware,
        TimeProvider timeProvider,
        ILogger<VirtualPrompterAccessGate> log) {
        _entitlements = entitlements;
        _licenseStatus = licenseStatus;
        _products = products;
        _hardware = hardware;
        _log = log;

        // Logged once at construction; Evaluate rechecks this on every pass.
        if (IsLicensingOff()) {
            LogLicensingOff();
        }

        // Subscribe before the first read, so a change resolved between them is not lost.
        _entitlements.StateChanged += OnEntitlementStateChanged;

        using (_lock.EnterScope()) {
            // Evaluate may settle right away, in which case no launch timer is created.
            _published = Evaluate();

            // A first answer that never comes is bounded here, so the lock is decided even without it.
            if (!_isSettled) {
                // One-shot timer: an infinite period means it fires only once.
                _launchWaitTimer = timeProvider.CreateTimer(OnLaunchWaitElapsed, state: null, dueTime: _launchWaitLimit, period: Timeout.InfiniteTimeSpan);
            }
        }

        LogAccess(_published.IsUnlocked, _published.LockReason);
    }

    /// <inheritdoc />
    public event EventHandler? StateChanged;

    /// <inheritdoc />
    public bool IsUnlocked {
        get {
            using var scope = _lock.EnterScope();
            return _published.IsUnlocked;
        }
    }

    /// <inheritdoc />
    public VirtualPrompterLockReason LockReason {
        get {
            using var scope = _lock.EnterScope();
            return _published.LockReason;
        }
    }

    /// <inheritdoc />
    public async Task CheckNowAsync() {
        try {
            // Refresh results arrive through StateChanged; this method publishes nothing itself.
            await _entitlements.RefreshAsync(CancellationToken.None);
        } catch (Exception exception) {
            // A failed check changes nothing that is published.
            LogCheckNowFailed(exception);
        }
    }

    public void Dispose() {
        _entitlements.StateChanged -= OnEntitlementStateChanged;

        using var scope = _lock.EnterScope();
        // Timer disposal runs under the lock so it cannot race the settle path that also disposes
        // and clears it.
        _launchWaitTimer?.Dispose();
        _launchWaitTimer = null;
    }

    /// <summary>
    /// The longest the first hardware report and license outcome are waited for before the lock is decided without them.
    /// </summary>
    internal static readonly TimeSpan _launchWaitLimit = TimeSpan.FromSeconds(20);

    private void OnLaunchWaitElapsed(object? state) {
        using (_lock.EnterScope()) {
            if (_isSettled) {
                // A callback already queued can still run after IsSettledCore disposes the timer,
                // hence the check.
                return; // The check answered in time; this timer had nothing left to change.
            }

            _launchWaitElapsed = true;
        }

        // Logged and republished outside the lock so StateChanged handlers can read the gate's
        // properties.
        LogLaunchWaitElapsed(_launchWaitLimit);
        Republish();
    }

    private void OnEntitlementStateChanged(IFeatureEntitlementService sender, EntitlementChangedEventArgs e) {
        // Other features' changes would never change this answer.
        if (e.FeatureId == "prompter.virtual") {
            Republish();
        }
    }

    private void Republish() {
        Access access;
        using (_lock.EnterScope()) {
            access = Evaluate();
            // Record struct equality compares both fields, so a change in reason alone still
            // republishes.
            if (access == _published) {
                return;
            }

            _published = access;
        }

        LogAccess(access.IsUnlocked, access.LockReason);
        StateChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <remarks>
    /// Unlocked when licensing is off or the feature resolves as unlocked; otherwise "checking" until the lock has settled, and
    /// then the reason from <see cref="DeriveLockReason"/>.
    /// </remarks>
    private Access Evaluate() {
        if (IsLicensingOff()) {
            return Access.Unlocked;
        }

        // ">=" treats any state ordered after Unlocked as unlocked too, so this relies on the
        // enum's order.
        if (_entitlements.GetState("prompter.virtual") >= EntitlementState.Unlocked) {
            return Access.Unlocked;
        }

        // Called under the lock because IsSettledCore writes _isSettled and the timer.
        if (!IsSettledCore()) {
            return Access.CheckingAccess;
        }

        return new Access(IsUnlocked: false, DeriveLockReason());
    }

    /// <summary>The settle rule for <see cref="Evaluate"/>; the caller holds the lock.</summary>
    private bool IsSettledCore() {
        if (_isSettled) {
            return true;
        }

        // Settled once the hardware presence has reported in and the license check has moved past its initial outcome, or once the
        // launch wait has elapsed.
        if (!(_hardware.HasEnumerated && _licenseStatus.GetLastOutcome("prompter.virtual") is not LicenseCheckOutcome.NotChecked) && !_launchWaitElapsed) {
            return false;
        }

        // Latching here also disposes the timer, so the launch wait cannot fire a late republish.
        _isSettled = true;
        _launchWaitTimer?.Dispose();
        _launchWaitTimer = null;

        return true;
    }

    /// <summary>
    /// Off only when no product variant is configured and the free tier is not forced; forcing the
    /// free tier keeps the lock in force even without a product.
    /// </summary>
    private bool IsLicensingOff() => _products.GetVariantId("prompter.virtual") is null && !_entitlements.IsFreeTierForced;

    /// <summary>
    /// Why the card stays locked once the lock has settled.
    /// </summary>
    private VirtualPrompterLockReason DeriveLockReason() {
        // A Prompter that was connected this session and is gone now needs to come back.
        if (_hardware.WasConnectedThisSession && !_hardware.IsConnected) {
            // Checked before the license outcome: a Prompter that was seen this session and then
            // lost reports a disconnect, even when the license check reports signed out.
            return VirtualPrompterLockReason.PrompterDisconnected;
        }

        return _licenseStatus.GetLastOutcome("prompter.virtual") switch {
            LicenseCheckOutcome.NoSession => VirtualPrompterLockReason.SignedOut,
            LicenseCheckOutcome.Failed or LicenseCheckOutcome.NotChecked => VirtualPrompterLockReason.PurchaseNotConfirmed,
            _ => VirtualPrompterLockReason.NoPurchase, // No verification has found what this Prompter needs ("buy").
        };
    }

    [LoggerMessage(Level = LogLevel.Information, Message = "Virtual Prompter licensing is off: no Marketplace product is configured for this environment")]
    private partial void LogLicensingOff();

    [LoggerMessage(Level = LogLevel.Information, Message = "Virtual Prompter access: unlocked={IsUnlocked}, lock reason={LockReason}")]
    private partial void LogAccess(bool isUnlocked, VirtualPrompterLockReason lockReason);

    [LoggerMessage(Level = LogLevel.Warning, Message = "On-demand Virtual Prompter access check failed")]
    private partial void LogCheckNowFailed(Exception exception);

    [LoggerMessage(Level = LogLevel.Warning, Message = "No first access answer after {Limit}; deciding the Virtual Prompter lock without it")]
    private partial void LogLaunchWaitElapsed(TimeSpan limit);
}
