/*
 * Turns the shared access gate's unlock decision into the lock state of one virtual prompter,
 * identified by its serial number. Reevaluate is the single place that recomputes everything: the
 * lock and its reason, the paywall state and strings, the lock notice, the floating window mode's
 * lock and the script's playback lock. It runs from the constructor, the onboarding setter, gate
 * events marshalled onto the dispatcher, window mode changes, rechecks and price updates. Each
 * evaluation queues a push to the renderer on _applyChain, so pushes run one at a time and in
 * order. Paywall button clicks from the content controller reach the relay commands only while
 * that button is shown for the current state.
 */
using System.ComponentModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Licensing;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services.Entitlements;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Narrows the licensing gate's decision down to the one virtual prompter it guards.
/// </summary>
internal sealed partial class VirtualPrompterLicensingViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Resource key for the floating window mode's name; used as it is while that mode is unlocked,
    /// and inserted into the locked format otherwise.
    /// </summary>
    internal const string WindowModeNameKey = "PrompterWindowMode_Floating";

    /// <summary>
    /// Resource key for a format string that takes the floating mode's name as its only argument.
    /// </summary>
    internal const string LockedWindowModeNameFormatKey = "PrompterWindowMode_LockedNameFormat";

    private readonly string _serialNumber;
    private readonly PrompterContentController _contentController;
    private readonly ScriptModeViewModel _scriptMode;
    private readonly DisplaySettingsViewModel _displaySettings;
    private readonly IVirtualPrompterAccessGate _accessGate;
    private readonly IEntitlementUpgradeLauncher _upgradeLauncher;
    private readonly IMarketplaceSignIn _signIn;
    private readonly IFeaturePriceService _priceService;
    private readonly IVirtualPrompterLockNotice _lockNotice;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localization;
    private readonly ILogger<VirtualPrompterLicensingViewModel> _logger;

    private bool _isDisposed;
    /// <summary>
    /// The paywall state last set on the content controller. It changes only after
    /// SetPaywallStateAsync returns, so a failed push is tried again on the next apply.
    /// </summary>
    private PrompterPaywallState _appliedState;
    /// <summary>
    /// Seeded from the last known price and replaced by RefreshPriceAsync; it can stay null if no
    /// price is known.
    /// </summary>
    private SubscriptionPrice? _price;

    /// <summary>
    /// The strings last pushed to the prompter. Cleared when its renderer reloads, so
    /// that they are pushed again.
    /// </summary>
    private PrompterSharedStrings? _pushedStrings;

    /// <summary>
    /// The number of access checks in flight; while any runs, the paywall shows its
    /// loading state.
    /// </summary>
    private int _runningRechecks;

    /// <summary>
    /// Lets StartPriceRefresh start the fetch at most once for this instance.
    /// </summary>
    private bool _priceRefreshStarted;

    /// <summary>
    /// The gate's IsUnlocked as of the previous evaluation, read by UpdateLockNotice before
    /// Reevaluate refreshes it.
    /// </summary>
    private bool _gateWasUnlocked;

    /// <summary>
    /// The lock reason that was last reported to the lock notice, or none while the
    /// screen reports unlocked.
    /// </summary>
    private VirtualPrompterLockReason? _reportedLockReason;

    private bool _isOnboardingPending;

    /// <summary>
    /// Tail of the apply chain; each new apply awaits this task before it runs.
    /// </summary>
    private Task _applyChain = Task.CompletedTask;

    public VirtualPrompterLicensingViewModel(
        string serialNumber,
        PrompterContentController contentController,
        ScriptModeViewModel scriptMode,
        DisplaySettingsViewModel displaySettings,
        bool isOnboardingPending,
        IVirtualPrompterAccessGate accessGate,
        IEntitlementUpgradeLauncher upgradeLauncher,
        IMarketplaceSignIn signIn,
        IFeaturePriceService priceService,
        IVirtualPrompterLockNotice lockNotice,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        ILogger<VirtualPrompterLicensingViewModel> logger)
    {
        _serialNumber = serialNumber;
        _contentController = contentController;
        _scriptMode = scriptMode;
        _displaySettings = displaySettings;
        _isOnboardingPending = isOnboardingPending;
        _accessGate = accessGate;
        _upgradeLauncher = upgradeLauncher;
        _signIn = signIn;
        _priceService = priceService;
        _lockNotice = lockNotice;
        _dispatcher = dispatcher;
        _localization = localization;
        _logger = logger;

        // These subscriptions are removed again in Dispose.
        _accessGate.StateChanged += OnAccessGateStateChanged;
        _displaySettings.PropertyChanged += OnDisplaySettingsPropertyChanged;
        _contentController.PaywallSubscribeClicked += OnPaywallSubscribeClicked;
        _contentController.PaywallSignInClicked += OnPaywallSignInClicked;
        _contentController.PaywallRetryClicked += OnPaywallRetryClicked;
        _contentController.PaywallSwitchToNotchClicked += OnPaywallSwitchToNotchClicked;

        // The cached price gives the first paywall strings a price before any fetch completes.
        _price = priceService.GetLastKnownMonthlyPrice("prompter.virtual");
        Reevaluate();
    }

    [ObservableProperty]
    public partial bool IsLocked { get; private set; }

    [ObservableProperty]
    public partial VirtualPrompterLockReason LockReason { get; private set; }

    [ObservableProperty]
    public partial bool IsWindowModeLocked { get; private set; }

    [ObservableProperty]
    public partial string WindowModeAccessibleName { get; private set; } = string.Empty;

    /// <summary>
    /// Null while the floating mode is unlocked, so display settings gets a name only when that
    /// mode is locked.
    /// </summary>
    internal string? LockedWindowModeName => IsWindowModeLocked ? WindowModeAccessibleName : null;

    [ObservableProperty]
    public partial bool OffersSwitchAccounts { get; private set; }

    [ObservableProperty]
    public partial bool IsCheckingAccess { get; private set; }

    [ObservableProperty]
    public partial bool IsPaywallShown { get; private set; }

    [ObservableProperty]
    public partial PrompterPaywallState PaywallState { get; private set; }

    [ObservableProperty]
    public partial string PaywallPrice { get; private set; } = string.Empty;

    /// <summary>
    /// The localized paywall strings, built with <see cref="PaywallPrice" />.
    /// </summary>
    private PrompterSharedStrings? _strings;

    /// <summary>
    /// Whether onboarding is still pending for this prompter. While it is, the prompter
    /// is not locked.
    /// </summary>
    internal bool IsOnboardingPending
    {
        get => _isOnboardingPending;
        set
        {
            if (_isOnboardingPending == value)
            {
                return;
            }

            _isOnboardingPending = value;
            Reevaluate();
        }
    }

    /// <summary>
    /// Pushes the current paywall state and strings to the prompter again, after its
    /// renderer reloaded.
    /// </summary>
    internal Task RepushToRendererAsync()
    {
        // Chained onto the pending apply, so the reload push never overlaps an apply that is still
        // running.
        _applyChain = ApplyAfterAsync(_applyChain, rendererReloaded: true);

        return _applyChain;
    }

    [RelayCommand]
    private Task UpgradeAsync()
        => _upgradeLauncher.LaunchUpgradeAsync("prompter.virtual");

    [RelayCommand]
    private async Task SignInAsync()
    {
        // NoPurchase means an account is signed in but has no purchase, so a fresh sign-in lets
        // the user pick another account.
        if (LockReason == VirtualPrompterLockReason.NoPurchase)
        {
            LogSwitchAccounts(_serialNumber);
            await _signIn.SignInAgainAsync();
            return;
        }

        // For any reason other than SignedOut, checking access again is all that is offered.
        if (LockReason != VirtualPrompterLockReason.SignedOut)
        {
            await RecheckAsync();
            return;
        }

        // The gate and the local session agree the user is signed out, so a plain sign-in is
        // enough.
        if (!_signIn.IsLoggedIn)
        {
            await _signIn.SignInAsync();
            return;
        }

        await RecheckAsync();

        // Signed in, but the gate still reports signed out:
        // the stored session is stale, so sign in again.
        if (!_isDisposed && LockReason == VirtualPrompterLockReason.SignedOut)
        {
            LogSignInAgain(_serialNumber);
            await _signIn.SignInAgainAsync();
        }
    }

    [RelayCommand]
    private Task RetryAsync() => RecheckAsync();

    [RelayCommand]
    private void SwitchToNotch()
    {
        // The resulting SelectedWindowMode change reaches OnDisplaySettingsPropertyChanged, whose
        // Reevaluate suspends the lock because notch mode is selected.
        _displaySettings.SelectedWindowMode = _displaySettings.FindWindowMode(PrompterWindowMode.Notch);
    }

    private async Task RecheckAsync()
    {
        // Raised before Reevaluate so the paywall shows Checking while the check runs; the finally
        // lowers it even if CheckNowAsync throws. With two overlapping rechecks the count reaches
        // 2, and Checking stays until both end.
        _runningRechecks++;
        Reevaluate();

        try
        {
            await _accessGate.CheckNowAsync();
        }
        finally
        {
            _runningRechecks--;
            Reevaluate();
        }
    }

    private void OnPaywallSubscribeClicked(object? sender, EventArgs e)
    {
        // Each handler's condition matches the states in which the paywall shows that button, so a
        // click left over from an earlier state is dropped.
        ExecuteIfShown(
            UpgradeCommand,
            PaywallState is PrompterPaywallState.NoPurchase or PrompterPaywallState.PrompterDisconnected);
    }

    private void OnPaywallSignInClicked(object? sender, EventArgs e)
    {
        ExecuteIfShown(SignInCommand, PaywallState == PrompterPaywallState.NoPurchase);
    }

    private void OnPaywallRetryClicked(object? sender, EventArgs e)
    {
        ExecuteIfShown(RetryCommand, PaywallState == PrompterPaywallState.Unreachable);
    }

    private void OnPaywallSwitchToNotchClicked(object? sender, EventArgs e)
    {
        ExecuteIfShown(SwitchToNotchCommand, PaywallState is not PrompterPaywallState.Hidden);
    }

    private void ExecuteIfShown(ICommand command, bool isButtonShown)
    {
        if (_isDisposed || !isButtonShown)
        {
            return;
        }

        if (command.CanExecute(null))
        {
            command.Execute(null);
        }
    }

    private void OnAccessGateStateChanged(object? sender, EventArgs e)
    {
        // The gate event is not assumed to arrive on the UI thread, and Reevaluate sets observable
        // properties, so it is queued on the dispatcher; if queuing fails, this update is lost
        // until the next evaluation.
        if (!_dispatcher.TryEnqueue(Reevaluate))
        {
            _logger.LogWarning(
                "Failed to enqueue the access update for virtual prompter {SerialNumber}",
                _serialNumber);
        }
    }

    /// <summary>
    /// The notch window mode is never locked, so a change of window mode can change the lock.
    /// </summary>
    private void OnDisplaySettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(DisplaySettingsViewModel.SelectedWindowMode))
        {
            return;
        }

        Reevaluate();

        // Selecting the locked floating mode checks the access again.
        if (IsWindowModeLocked && _displaySettings.IsFloatingWindowMode)
        {
            // Fire-and-forget: the result comes back through StateChanged. It does not raise
            // _runningRechecks, so the paywall does not switch to Checking.
            _ = _accessGate.CheckNowAsync();
        }
    }

    private void Reevaluate()
    {
        if (_isDisposed)
        {
            return;
        }

        // Pending onboarding or notch mode suspends the lock entirely. Example: the gate is locked
        // with NoPurchase but notch is selected, so isLocked is false, the reason is None and the
        // paywall is Hidden.
        var suspended = IsOnboardingPending || _displaySettings.IsNotchWindowMode;
        var isLocked = !suspended && !_accessGate.IsUnlocked;
        var lockReason = isLocked ? _accessGate.LockReason : VirtualPrompterLockReason.None;

        IsLocked = isLocked;
        LockReason = lockReason;

        // For any other reason, None included, OffersSwitchAccounts keeps its previous value.
        if (lockReason is VirtualPrompterLockReason.SignedOut or VirtualPrompterLockReason.NoPurchase)
        {
            OffersSwitchAccounts = lockReason == VirtualPrompterLockReason.NoPurchase;
        }

        IsCheckingAccess = lockReason == VirtualPrompterLockReason.CheckingAccess;
        // A gate still reporting CheckingAccess counts as locked, which holds playback, but shows
        // no paywall.
        IsPaywallShown = isLocked && !IsCheckingAccess;

        // Example: locked with PurchaseNotConfirmed and no recheck running gives Unreachable;
        // during a user recheck it gives Checking.
        PaywallState =
            !isLocked
                ? PrompterPaywallState.Hidden
                : IsCheckingAccess || _runningRechecks > 0
                    ? PrompterPaywallState.Checking
                    : ToPaywallState(lockReason);

        PaywallPrice = VirtualPrompterPaywallPrice.Format(_localization, _price);
        _strings = LocalizedPrompterSharedStrings.Create(_localization, PaywallPrice, OffersSwitchAccounts);

        // Runs before _gateWasUnlocked is refreshed, so UpdateLockNotice sees the gate state from
        // the previous evaluation.
        UpdateLockNotice();

        _gateWasUnlocked = _accessGate.IsUnlocked;
        // The window mode lock reads the gate directly and ignores onboarding and notch
        // suspension, so the floating mode can be marked locked while notch mode is in use.
        UpdateWindowModeLock();
        _scriptMode.IsPlaybackLocked = isLocked;
        _scriptMode.IsCheckingAccess = IsCheckingAccess;

        // The queued apply reads the fields when it runs, not now, so an apply queued behind a
        // newer one finds its work already done and returns.
        _applyChain = ApplyAfterAsync(_applyChain);

        // The price fetch starts only once a paywall is actually visible.
        if (IsPaywallShown)
        {
            StartPriceRefresh();
        }
    }

    /// <summary>
    /// SignedOut and every other unmatched reason fall through to NoPurchase, whose paywall offers
    /// both subscribe and sign-in.
    /// </summary>
    private static PrompterPaywallState ToPaywallState(VirtualPrompterLockReason lockReason)
    {
        return lockReason switch
        {
            VirtualPrompterLockReason.PrompterDisconnected => PrompterPaywallState.PrompterDisconnected,
            VirtualPrompterLockReason.PurchaseNotConfirmed => PrompterPaywallState.Unreachable,
            _ => PrompterPaywallState.NoPurchase,
        };
    }

    /// <summary>
    /// Reports the lock when the paywall shows after the gate was unlocked or after a lock
    /// was already reported, again whenever the lock reason changes, and reports the
    /// unlock once the paywall goes away.
    /// </summary>
    private void UpdateLockNotice()
    {
        // A lock is first reported only if the gate was unlocked at the previous evaluation, so a
        // prompter that has been locked from the start raises no notice. Example: unlocked, then
        // NoPurchase is reported; a later SignedOut is reported again; a repeated NoPurchase is
        // skipped.
        if (IsPaywallShown && (_reportedLockReason is not null || _gateWasUnlocked))
        {
            if (_reportedLockReason == LockReason)
            {
                return;
            }

            _reportedLockReason = LockReason;
            _lockNotice.ReportLocked(_serialNumber, LockReason);
            return;
        }

        // The unlock is reported once, then the reported reason is cleared.
        if (!IsPaywallShown && _reportedLockReason is { } reportedLockReason)
        {
            _reportedLockReason = null;
            _lockNotice.ReportUnlocked(_serialNumber);
        }
    }

    private void UpdateWindowModeLock()
    {
        // CheckingAccess does not lock the window mode, so the floating mode is not marked locked
        // while access is unknown.
        var isLocked = !_accessGate.IsUnlocked
            && _accessGate.LockReason != VirtualPrompterLockReason.CheckingAccess;
        var floatingName = _localization.Get(WindowModeNameKey);

        WindowModeAccessibleName = isLocked
            ? string.Format(_localization.LanguageCulture ?? System.Globalization.CultureInfo.CurrentCulture, _localization.Get(LockedWindowModeNameFormatKey), floatingName)
            : floatingName;
        IsWindowModeLocked = isLocked;
        // Hands the locked name, or null, to display settings for the floating mode.
        _displaySettings.SetWindowModeLockedName(PrompterWindowMode.Floating, LockedWindowModeName);
    }

    /// <summary>
    /// Applies the paywall once the previous apply has finished, so that applies never
    /// overlap and land in order.
    /// </summary>
    private async Task ApplyAfterAsync(Task previous, bool rendererReloaded = false)
    {
        // ApplyPaywallAsync catches its own exceptions, so a failed apply does not fault the chain
        // for the applies after it.
        await previous;
        await ApplyPaywallAsync(rendererReloaded);
    }

    private async Task ApplyPaywallAsync(bool rendererReloaded = false)
    {
        if (rendererReloaded)
        {
            // Forgetting the pushed strings makes the checks below push them again.
            _pushedStrings = null;
        }

        // The state and strings are read once into locals, so the whole decision uses one set of
        // values even if Reevaluate changes the fields during the awaits.
        var wanted = PaywallState;
        var applied = _appliedState;
        var strings = _strings;
        var stringsAreCurrent = _pushedStrings == strings;
        // After a reload, a visible state must be set again even if it is unchanged; Hidden is
        // taken as still in place.
        var stateIsCurrent = wanted == applied
            && !(rendererReloaded && wanted != PrompterPaywallState.Hidden);

        // Nothing to do when the state is current and either Hidden, which needs no strings, or
        // its strings were already pushed.
        if (_isDisposed || strings is null || (stateIsCurrent && (wanted == PrompterPaywallState.Hidden || stringsAreCurrent)))
        {
            return;
        }

        try
        {
            // The strings are pushed before the state that shows them.
            if (wanted != PrompterPaywallState.Hidden)
            {
                // Scrolling pauses when the paywall first shows.
                if (applied == PrompterPaywallState.Hidden)
                {
                    await _scriptMode.PauseScrollingAsync();
                }

                if (!stringsAreCurrent)
                {
                    await PushStringsAsync(strings);
                }
            }

            // State unchanged: only new strings had to be pushed.
            if (stateIsCurrent)
            {
                return;
            }

            await _contentController.SetPaywallStateAsync(wanted);

            // Recorded only after the push succeeds.
            _appliedState = wanted;
            LogPaywallStateChanged(_serialNumber, wanted, LockReason);
        }
        catch (Exception exception)
        {
            // The error is logged and swallowed, so the chain stays usable and the next evaluation
            // retries.
            _logger.LogError(exception,
                "Failed to show the {PaywallState} paywall on virtual prompter {SerialNumber}",
                wanted,
                _serialNumber);
        }
    }

    /// <summary>
    /// Refreshes the price once per instance. The last known price is used until the
    /// fire-and-forget fetch replaces it.
    /// </summary>
    private void StartPriceRefresh()
    {
        if (_priceRefreshStarted)
        {
            return;
        }

        _priceRefreshStarted = true;
        _ = RefreshPriceAsync();
    }

    private async Task RefreshPriceAsync()
    {
        SubscriptionPrice? price;

        try
        {
            // A null result keeps the last known price.
            price = await _priceService.GetMonthlyPriceAsync("prompter.virtual");
            if (price is null)
            {
                return;
            }

            if (!_dispatcher.TryEnqueue(() =>
            {
                // Compared on the UI thread against the current price, so an unchanged price
                // triggers no evaluation.
                if (price == _price)
                {
                    return;
                }

                _price = price;
                Reevaluate();
            }))
            {
                _logger.LogWarning(
                    "Failed to enqueue the price update for virtual prompter {SerialNumber}",
                    _serialNumber);
            }
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception,
                "Failed to fetch the Virtual Prompter price for virtual prompter {SerialNumber}",
                _serialNumber);
        }
    }

    private async Task PushStringsAsync(PrompterSharedStrings strings)
    {
        await _contentController.SetSharedStringsAsync(strings);
        // Recorded only after the push succeeds, so a failed push is repeated on a later apply.
        _pushedStrings = strings;
    }

    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "Virtual prompter {SerialNumber} paywall is now {PaywallState} ({LockReason})")]
    private partial void LogPaywallStateChanged(
        string serialNumber,
        PrompterPaywallState paywallState,
        VirtualPrompterLockReason lockReason);

    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "Virtual prompter {SerialNumber}: the Marketplace still rejects the stored session, signing in again")]
    private partial void LogSignInAgain(string serialNumber);

    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "Virtual prompter {SerialNumber}: the signed-in account has no purchase, switching accounts")]
    private partial void LogSwitchAccounts(string serialNumber);

    public void Dispose()
    {
        // Dispose is idempotent; once _isDisposed is set, Reevaluate, the button handlers and
        // queued applies all return early.
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;

        // Clears a lock notice this instance reported, so it does not outlive the prompter.
        if (_reportedLockReason is not null)
        {
            _reportedLockReason = null;
            _lockNotice.ReportUnlocked(_serialNumber);
        }

        _accessGate.StateChanged -= OnAccessGateStateChanged;
        _displaySettings.PropertyChanged -= OnDisplaySettingsPropertyChanged;
        _contentController.PaywallSubscribeClicked -= OnPaywallSubscribeClicked;
        _contentController.PaywallSignInClicked -= OnPaywallSignInClicked;
        _contentController.PaywallRetryClicked -= OnPaywallRetryClicked;
        _contentController.PaywallSwitchToNotchClicked -= OnPaywallSwitchToNotchClicked;
    }
}
