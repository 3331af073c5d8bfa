using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Licensing;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Entitlements;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
///     Drives the per-device paywall on a Virtual Prompter's own preview window: the paywall asset
///     covers it whenever the Virtual Prompter is not usable. Onboarding and the Notch window mode
///     keep the paywall down.
///
///     Everything is derived from the gate: this only layers the pause and window-mode
///     presentation on top of what the gate decided.
/// </summary>
internal sealed partial class VirtualPrompterLicensingViewModel : ObservableObject, IDisposable
{
    internal const string WindowModeNameKey = "PrompterWindowMode_Floating";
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

    // One paywall update at a time, so an old "show the sign-in button" cannot land after a
    // newer state has already hidden it.
    private Task _applyChain = Task.CompletedTask;

    // What the asset is showing, and the strings that were last pushed to it: a state change
    // or a renderer reload both force the next push.
    private PrompterPaywallState _appliedState = PrompterPaywallState.Hidden;
    private SubscriptionPrice? _price;
    private PrompterSharedStrings? _strings;
    private PrompterSharedStrings? _pushedStrings;

    // Re-checks started from the paywall that are still running.
    private int _runningRechecks;
    private bool _priceRefreshStarted;
    private bool _gateWasUnlocked;

    // What was last reported to the lock notice, so that only an actual change of the
    // shown lock state reaches it.
    private VirtualPrompterLockReason? _reportedLockReason;

    // The display shows the onboarding content, NOT the Virtual Prompter paywall, until
    // the user is through onboarding.
    private bool _isOnboardingPending;

    [ObservableProperty]
    public partial bool IsLocked { get; private set; }

    [ObservableProperty]
    public partial VirtualPrompterLockReason LockReason { get; private set; } = VirtualPrompterLockReason.Unlocked;

    [ObservableProperty]
    public partial bool IsCheckingAccess { get; private set; }

    [ObservableProperty]
    public partial bool IsPaywallShown { get; private set; }

    [ObservableProperty]
    public partial PrompterPaywallState PaywallState { get; private set; } = PrompterPaywallState.Hidden;

    [ObservableProperty]
    public partial bool IsWindowModeLocked { get; private set; }

    [ObservableProperty]
    public partial string WindowModeAccessibleName { get; private set; } = string.Empty;

    /// <summary>
    ///     The locked mode's accessible name while the lock stands, otherwise null to clear the
    ///     override.
    /// </summary>
    internal string? LockedWindowModeName => IsWindowModeLocked ? WindowModeAccessibleName : null;

    [ObservableProperty]
    public partial string PaywallPrice { get; private set; } = string.Empty;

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
            // A change of onboarding state can raise or drop the paywall, so the whole state is
            // derived again.
            Reevaluate();
        }
    }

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

        _accessGate.StateChanged += OnAccessGateStateChanged;
        _displaySettings.PropertyChanged += OnDisplaySettingsPropertyChanged;
        _contentController.PaywallSubscribeClicked += OnPaywallSubscribeClicked;
        _contentController.PaywallSignInClicked += OnPaywallSignInClicked;
        _contentController.PaywallRetryClicked += OnPaywallRetryClicked;
        _contentController.PaywallSwitchToNotchClicked += OnPaywallSwitchToNotchClicked;

        // A cached price keeps a re-opened panel from starting with a placeholder instead of
        // the price.
        _price = priceService.GetLastKnownMonthlyPrice("prompter.virtual");

        Reevaluate();
    }

    internal Task RepushToRendererAsync()
    {
        // A reload push joins the same chain, so it cannot overtake an update that is still being
        // applied.
        _applyChain = ApplyAfterAsync(_applyChain, rendererReloaded: true);
        return _applyChain;
    }

    [RelayCommand]
    private Task UpgradeAsync() =>
        _upgradeLauncher.LaunchUpgradeAsync("prompter.virtual");

    [RelayCommand]
    private async Task SignInAsync()
    {
        // Recheck, do not silently return, when the lock is no longer "signed out": the
        // session may have changed since the paywall showed the button.
        if (LockReason != VirtualPrompterLockReason.SignedOut)
        {
            await RecheckAsync();
            return;
        }

        if (!_signIn.IsLoggedIn)
        {
            await _signIn.SignInAsync();
            return;
        }

        // A stored session that a re-check still answers as signed out is one the Marketplace
        // no longer accepts, so the user signs in again.
        await RecheckAsync();
        // The model may have been disposed during the await, and a disposed model must not start a
        // new sign-in.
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
        _displaySettings.SelectedWindowMode = _displaySettings.FindWindowMode(PrompterWindowMode.Notch);
    }

    private async Task RecheckAsync()
    {
        // A counter rather than a flag, so overlapping re-checks keep the checking state until the
        // last one finishes. Reevaluate runs on both sides so the paywall shows the check and then
        // the result.
        _runningRechecks++;
        Reevaluate();
        try
        {
            await _accessGate.CheckNowAsync();
        }
        finally
        {
            // This is in finally, so a failed check still lowers the count and does not leave the
            // paywall stuck on checking.
            _runningRechecks--;
            Reevaluate();
        }
    }

    // A click can arrive after the asset was already asked to hide that button, so only run a
    // command still wanted for the shown state.
    private void OnPaywallSubscribeClicked(object? sender, EventArgs e) => ExecuteIfShown(
        UpgradeCommand,
        PaywallState is PrompterPaywallState.NoPurchase or PrompterPaywallState.PrompterDisconnected);

    private void OnPaywallSignInClicked(object? sender, EventArgs e) => ExecuteIfShown(
        SignInCommand,
        PaywallState == PrompterPaywallState.NoPurchase);

    private void OnPaywallRetryClicked(object? sender, EventArgs e) => ExecuteIfShown(
        RetryCommand,
        PaywallState == PrompterPaywallState.Unreachable);

    /// <summary>
    /// Every shown state offers the switch to Notch, including the checking state.
    /// </summary>
    private void OnPaywallSwitchToNotchClicked(object? sender, EventArgs e) => ExecuteIfShown(
        SwitchToNotchCommand,
        PaywallState is not PrompterPaywallState.Hidden);

    private void ExecuteIfShown(System.Windows.Input.ICommand command, bool isButtonShown)
    {
        // isButtonShown is taken from the state at click time, so a click on a button the asset
        // was already told to hide does nothing.
        if (!_isDisposed & isButtonShown && command.CanExecute(null))
        {
            command.Execute(null);
        }
    }

    private void OnAccessGateStateChanged(object? sender, EventArgs e)
    {
        // The gate may raise this off the UI thread, so the re-evaluation is queued to the
        // dispatcher.
        var enqueued = _dispatcher.TryEnqueue(Reevaluate);
        if (!enqueued)
        {
            _logger.LogWarning("Failed to enqueue the access update for virtual prompter {SerialNumber}", _serialNumber);
        }
    }

    private void OnDisplaySettingsPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(DisplaySettingsViewModel.SelectedWindowMode))
        {
            return;
        }

        // This re-evaluates first, so the locked flag checked below already reflects the newly
        // selected mode.
        Reevaluate();

        // Switching back to the floating preview while its lock stands asks the gate for a
        // fresh check.
        if (IsWindowModeLocked && _displaySettings.IsFloatingWindowMode)
        {
            // The check is not awaited. The gate's StateChanged event brings its result back
            // through Reevaluate.
            _ = _accessGate.CheckNowAsync();
        }
    }

    private void Reevaluate()
    {
        if (_isDisposed)
        {
            return;
        }

        // Being in onboarding suppresses the whole paywall so the onboarding content is
        // shown instead.
        var isLocked = !IsOnboardingPending && !_displaySettings.IsNotchWindowMode && !_accessGate.IsUnlocked;

        var lockReason = isLocked ? _accessGate.LockReason : VirtualPrompterLockReason.Unlocked;

        IsLocked = isLocked;
        LockReason = lockReason;
        IsCheckingAccess = lockReason == VirtualPrompterLockReason.CheckingAccess;

        // Before the gate's first answer the paywall stays down, so a user who already has
        // access does not see it flash at launch.
        IsPaywallShown = isLocked && !IsCheckingAccess;

        // A running re-check is shown as a check too, so the waiting note also covers the
        // check a paywall button started.
        PaywallState = !isLocked
            ? PrompterPaywallState.Hidden
            : IsCheckingAccess || _runningRechecks > 0
                ? PrompterPaywallState.CheckingAccess
                : ToPaywallState(lockReason);

        PaywallPrice = VirtualPrompterPaywallPrice.Format(_localization, _price);
        _strings = LocalizedPrompterSharedStrings.Create(_localization, PaywallPrice);

        UpdateLockNotice();

        // This runs after UpdateLockNotice, so the notice sees whether the gate was unlocked at
        // the previous evaluation, not at this one.
        _gateWasUnlocked = _accessGate.IsUnlocked;

        UpdateWindowModeLock();

        // Playback follows IsLocked, not IsPaywallShown, so scrolling is also blocked while the
        // first check is still running.
        _scriptMode.IsPlaybackLocked = isLocked;
        _scriptMode.IsCheckingAccess = IsCheckingAccess;

        _applyChain = ApplyAfterAsync(_applyChain);

        // The first shown paywall triggers the price fetch. A gate that never locks never fetches
        // a price.
        if (IsPaywallShown)
        {
            StartPriceRefresh();
        }
    }

    private static PrompterPaywallState ToPaywallState(VirtualPrompterLockReason lockReason) => lockReason switch
    {
        VirtualPrompterLockReason.PrompterDisconnected => PrompterPaywallState.PrompterDisconnected,

        // Nothing confirmed the purchase: offer a retry.
        VirtualPrompterLockReason.PurchaseNotConfirmed => PrompterPaywallState.Unreachable,

        _ => PrompterPaywallState.NoPurchase
    };

    private void UpdateLockNotice()
    {
        // A lock is only reported when this model already reported one or the gate had been
        // unlocked before. A device that is locked from its first answer therefore does not reach
        // the lock notice until one of those holds.
        if (IsPaywallShown && (_reportedLockReason is not null || _gateWasUnlocked))
        {
            // The notice is called only when the reason changes. The same reason on a later
            // evaluation is ignored.
            if (_reportedLockReason == LockReason)
            {
                return;
            }
            _reportedLockReason = LockReason;
            _lockNotice.ReportLocked(_serialNumber, LockReason);
        }
        else if (!IsPaywallShown && _reportedLockReason is not null)
        {
            _reportedLockReason = null;
            _lockNotice.ReportUnlocked(_serialNumber);
        }
    }

    private void UpdateWindowModeLock()
    {
        // While the gate is still checking, the mode is not decided either.
        var isLocked = !_accessGate.IsUnlocked
                       && _accessGate.LockReason != VirtualPrompterLockReason.CheckingAccess;

        // A locked Floating entry reads as its own name in the locked-name format.
        var floatingName = _localization.Get(WindowModeNameKey);
        WindowModeAccessibleName = isLocked
            ? string.Format(
                _localization.LanguageCulture ?? CultureInfo.CurrentCulture,
                _localization.Get(LockedWindowModeNameFormatKey),
                floatingName)
            : floatingName;
        IsWindowModeLocked = isLocked;
        // This passes null when unlocked, which clears the locked name on the Floating entry.
        _displaySettings.SetWindowModeLockedName(PrompterWindowMode.Floating, LockedWindowModeName);
    }

    // Runs after the previous update, so updates reach the asset in order.
    private async Task ApplyAfterAsync(Task previous, bool rendererReloaded = false)
    {
        // ApplyPaywallAsync catches every exception, so awaiting the previous link never throws
        // and one failed update does not break the chain.
        await previous;
        await ApplyPaywallAsync(rendererReloaded);
    }

    private async Task ApplyPaywallAsync(bool rendererReloaded = false)
    {
        // A renderer reload wiped the asset's strings and last state, so they are sent again.
        if (rendererReloaded)
        {
            _pushedStrings = null;
        }

        // Fields are read once, before the first await, so a Reevaluate that runs during the
        // awaits below does not mix two states in one push.
        var wanted = PaywallState;
        var applied = _appliedState;
        var strings = _strings;
        var stringsAreCurrent = _pushedStrings == strings;

        // After a renderer reload a shown state counts as not current, so it is sent again even
        // though _appliedState matches. A hidden state is still treated as current, since the
        // reloaded asset starts without a paywall.
        var stateIsCurrent = wanted == applied
                             && (!rendererReloaded || wanted == PrompterPaywallState.Hidden);
        // Returns when there is nothing to send. That is the case when the state is unchanged and
        // either the paywall is hidden or the strings are already the pushed set. Strings are
        // never pushed for a hidden paywall.
        if (_isDisposed || strings is null || (stateIsCurrent && (wanted == PrompterPaywallState.Hidden || stringsAreCurrent)))
        {
            return;
        }

        try
        {
            if (wanted != PrompterPaywallState.Hidden)
            {
                // Pause the real preview first, so the wheel is still while the paywall
                // shows.
                if (applied == PrompterPaywallState.Hidden)
                {
                    // This pauses only on the change from hidden to shown, not on a switch between
                    // two shown states.
                    await _scriptMode.PauseScrollingAsync();
                }

                if (!stringsAreCurrent)
                {
                    await PushStringsAsync(strings);
                }
            }

            if (stateIsCurrent)
            {
                return;
            }

            await _contentController.SetPaywallStateAsync(wanted);
            // This is recorded only after the asset accepted the state. If the call throws, the
            // old state stays, and the next update tries again.
            _appliedState = wanted;

            LogPaywallStateChanged(_serialNumber, wanted, LockReason);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to show the {PaywallState} paywall on virtual prompter {SerialNumber}", wanted, _serialNumber);
        }
    }

    // The price is fetched only once the paywall is actually shown. Runs at most once per
    // view model.
    private void StartPriceRefresh()
    {
        // At most one fetch per view model. A failed fetch is not retried.
        if (_priceRefreshStarted)
        {
            return;
        }

        _priceRefreshStarted = true;
        // The task is not awaited. RefreshPriceAsync catches its own exceptions.
        _ = RefreshPriceAsync();
    }

    private async Task RefreshPriceAsync()
    {
        SubscriptionPrice? price;
        try
        {
            price = await _priceService.GetMonthlyPriceAsync("prompter.virtual");
            // A null answer keeps the cached price rather than clearing it.
            if (price is null)
            {
                return;
            }

            // The result is applied on the dispatcher, because _price and Reevaluate belong to the
            // UI thread.
            var enqueued = _dispatcher.TryEnqueue(() =>
            {
                // An unchanged price skips a Reevaluate and the string push that would follow it.
                if (price == _price)
                {
                    return;
                }

                _price = price;
                Reevaluate();
            });

            if (!enqueued)
            {
                _logger.LogWarning("Failed to enqueue the price update for virtual prompter {SerialNumber}", _serialNumber);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to fetch the Virtual Prompter price for virtual prompter {SerialNumber}", _serialNumber);
        }
    }

    // Remembered so that an unchanged set is not pushed again; a renderer reload clears it.
    private async Task PushStringsAsync(PrompterSharedStrings strings)
    {
        await _contentController.SetSharedStringsAsync(strings);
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
        Message =
            "Virtual prompter {SerialNumber}: the Marketplace still rejects the stored session, signing in again")]
    private partial void LogSignInAgain(string serialNumber);

    /// <inheritdoc />
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        // This is set first so that queued dispatcher callbacks and chained updates that run
        // afterwards return without effect.
        _isDisposed = true;

        // Release a lock this model reported, so the notice does not keep holding it.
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
