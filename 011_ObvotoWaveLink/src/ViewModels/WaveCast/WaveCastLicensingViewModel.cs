namespace Obvoto.WaveLink.ViewModels.WaveCast;

using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services.Marketplace;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

/// <summary>Drives the Wave Cast licence flyout: reads the current
/// <see cref="LicenseState"/>, listens for engine licence changes, and validates
/// keys entered by the user — either one typed manually or one fetched for the
/// signed-in Marketplace account. Manual entry is the only mode offered when the
/// Marketplace environment has no product.</summary>
public sealed partial class WaveCastLicensingViewModel : ObservableObject, IDisposable
{
    internal const string WaveCastProductPageLink = "ewlhelp_wavecast_getlicense";

    public event EventHandler? CloseFlyoutRequested;
    private readonly CancellationTokenSource _disposeCts = new();
    private readonly IWaveCastEngine _engine;
    private readonly IObvotoLinkService _obvotoLinkService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IWaveCastMarketplaceLicensing _marketplace;
    private readonly IMarketplacePageNavigator _marketplaceNavigator;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<WaveCastLicensingViewModel> _logger;
    private bool _licenseResultAppliedForCurrentValidation;
    private CancellationTokenSource? _hideSuccessCts;
    // The running marketplace status refresh; further requests for the same
    // generation join it instead of starting another one.
    private Task? _statusRefresh;
    /// <summary>The generation the running <see cref="_statusRefresh"/> answers. A
    /// refresh requested after <see cref="_statusGeneration"/> was bumped must not
    /// join the older one.</summary>
    private int _statusRefreshGeneration;
    /// <summary>Bumped whenever the last marketplace answer is forgotten. Tasks still
    /// awaiting use it to notice that their answer is no longer current.</summary>
    private int _statusGeneration;
    /// <summary>When the flyout closed for a Marketplace sign-in and asked to be
    /// opened again. Consumed by <see cref="TakePendingFlyoutReopen"/>, and expires
    /// after <see cref="FlyoutReopenLifetime"/>.</summary>
    private DateTimeOffset? _flyoutReopenRequestedAt;
    /// <summary>Set once <see cref="Dispose"/> has run: from then on late answers
    /// from the engine or the Marketplace are ignored.</summary>
    private bool _disposed;
    private bool _isFlyoutOpen;

    /// <summary>How long a request to reopen the flyout stays valid once the flyout
    /// has closed for a Marketplace sign-in.</summary>
    internal static readonly TimeSpan FlyoutReopenLifetime = TimeSpan.FromSeconds(15);



    public WaveCastLicensingViewModel(
        IWaveCastEngine engine,
        IObvotoLinkService obvotoLinkService,
        IDispatcherQueueWrapper dispatcher,
        IWaveCastMarketplaceLicensing marketplace,
        IMarketplacePageNavigator marketplaceNavigator,
        TimeProvider timeProvider,
        ILogger<WaveCastLicensingViewModel> logger)
    {
        this._engine = engine;
        this._obvotoLinkService = obvotoLinkService;
        this._dispatcher = dispatcher;
        this._marketplace = marketplace;
        this._marketplaceNavigator = marketplaceNavigator;
        this._timeProvider = timeProvider;
        this._logger = logger;

        this._engine.LicenseStateChanged += this.OnLicenseStateChanged;
        // The handler is attached before the first read, so a state change raised between the two
        // is still delivered rather than lost.
        this.LicenseState = engine.GetLicenseState();

        // No product in this Marketplace environment: the only way to get a key is
        // manual entry.
        this.MarketplaceStatus = marketplace.HasProduct
            ? WaveCastMarketplaceStatus.Unknown
            : WaveCastMarketplaceStatus.Unavailable;
        if (!marketplace.HasProduct)
        {
            this._logger.LogWarning("Wave Cast has no product in this Marketplace environment; the licence flyout offers manual key entry only");
        }

        this._marketplace.SignInStateChanged += this.OnSignInStateChanged;
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsLicensed))]
    [NotifyPropertyChangedFor(nameof(ShowActivationForm))]
    [NotifyPropertyChangedFor(nameof(ShowError))]
    [NotifyPropertyChangedFor(nameof(ShowErrorInMarketplaceEntry))]
    [NotifyPropertyChangedFor(nameof(ShowErrorInManualEntry))]
    public partial WaveCastLicenseState LicenseState { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ActivateLicenseCommand))]
    public partial string LicenseKey { get; set; } = string.Empty;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ActivateLicenseCommand))]
    [NotifyCanExecuteChangedFor(nameof(RunMarketplaceActionCommand))]
    [NotifyCanExecuteChangedFor(nameof(SwitchMarketplaceAccountCommand))]
    [NotifyPropertyChangedFor(nameof(IsActivationBusy))]
    public partial bool IsValidating { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ActivateLicenseCommand))]
    [NotifyCanExecuteChangedFor(nameof(RunMarketplaceActionCommand))]
    [NotifyCanExecuteChangedFor(nameof(SwitchMarketplaceAccountCommand))]
    [NotifyPropertyChangedFor(nameof(IsActivationBusy))]
    public partial bool IsFetchingMarketplaceKey { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowActivationForm))]
    public partial bool IsSucceeded { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowManualEntry))]
    public partial WaveCastLicenseEntryMode EntryMode { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowManualEntry))]
    [NotifyPropertyChangedFor(nameof(CanSwitchEntryMode))]
    [NotifyPropertyChangedFor(nameof(ShowAccountSwitch))]
    [NotifyCanExecuteChangedFor(nameof(RunMarketplaceActionCommand))]
    [NotifyCanExecuteChangedFor(nameof(SwitchMarketplaceAccountCommand))]
    public partial WaveCastMarketplaceStatus MarketplaceStatus { get; set; }

    [ObservableProperty]
    public partial bool IsCheckingMarketplace { get; set; }

    [ObservableProperty]
    public partial WaveCastMarketplaceProblem MarketplaceProblem { get; set; }

    [ObservableProperty]
    public partial string SignedInUserName { get; set; } = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowErrorInMarketplaceEntry))]
    [NotifyPropertyChangedFor(nameof(ShowErrorInManualEntry))]
    public partial WaveCastLicenseActivationSource LastActivationSource { get; set; }

    public bool IsLicensed => this.LicenseState.IsLicensed();

    /// <summary>
    /// The form stays visible during the success banner, even though the state is already licensed.
    /// </summary>
    public bool ShowActivationForm =>
        (!this.IsLicensed && !this.LicenseState.IsPending()) || this.IsSucceeded;

    public bool ShowError => this.LicenseState is
        WaveCastLicenseState.Expired or
        WaveCastLicenseState.Invalid or
        WaveCastLicenseState.TooManyUsers or
        WaveCastLicenseState.BlackListed or
        WaveCastLicenseState.UpgradeRequired or
        WaveCastLicenseState.OfflineGraceExpired;

    /// <summary>
    /// Each panel shows the error of its own source; with no source recorded yet both panels show
    /// it.
    /// </summary>
    public bool ShowErrorInMarketplaceEntry => this.ShowError && this.LastActivationSource != WaveCastLicenseActivationSource.Manual;

    public bool ShowErrorInManualEntry => this.ShowError && this.LastActivationSource != WaveCastLicenseActivationSource.Marketplace;

    public bool IsActivationBusy => this.IsValidating || this.IsFetchingMarketplaceKey;

    /// <summary>Whether the manual key field is shown: the user chose to enter a key
    /// themselves, or there is no Marketplace to fetch one from at all.</summary>
    public bool ShowManualEntry =>
        this.EntryMode == WaveCastLicenseEntryMode.ManualKey ||
        this.MarketplaceStatus == WaveCastMarketplaceStatus.Unavailable;

    /// <summary>Whether the user may flip between the Marketplace step and manual
    /// entry. In an environment without a product there is only one way in.</summary>
    public bool CanSwitchEntryMode => this.MarketplaceStatus != WaveCastMarketplaceStatus.Unavailable;

    /// <summary>Whether the notice offers switching to another Marketplace account —
    /// while an account is signed in.</summary>
    public bool ShowAccountSwitch =>
        this.MarketplaceStatus is WaveCastMarketplaceStatus.SignedInWithoutLicense
            or WaveCastMarketplaceStatus.Available;

    [RelayCommand(CanExecute = nameof(CanRunMarketplaceAction))]
    private async Task RunMarketplaceActionAsync()
    {
        // The button acts on the status it showed when clicked. If a status check is
        // still running, it is awaited first, and a status that has changed meanwhile
        // cancels the click.
        var clicked = this.MarketplaceStatus;

        var check = this._statusRefresh;

        // A completed or missing refresh is not awaited, and the click then acts at once on the
        // status it showed.
        if (check is { IsCompleted: false })
        {
            await check;

            // The status may have changed while the check ran, for example to SignedOut after an
            // account switch; acting on the old status would trigger the wrong action.
            if (this.MarketplaceStatus != clicked)
            {
                return;
            }
        }

        switch (clicked)
        {
            case WaveCastMarketplaceStatus.SignedOut:
            case WaveCastMarketplaceStatus.SessionExpired:
                this.SignInOnMarketplace();
                break;
            case WaveCastMarketplaceStatus.SignedInWithoutLicense:
                this.OpenMarketplaceProductPage();
                break;
            // Unreachable only retries the status check; the user clicks again once it has
            // succeeded.
            case WaveCastMarketplaceStatus.Unreachable:
                await this.RefreshMarketplaceStatusAsync();
                break;
            case WaveCastMarketplaceStatus.Available:
                await this.ActivateFromMarketplaceAsync();
                break;
        }
    }

    /// <summary>Closes the flyout and opens the Wave Cast product page on the
    /// Marketplace.</summary>
    private void OpenMarketplaceProductPage()
    {
        this.CloseFlyoutRequested?.Invoke(this, EventArgs.Empty);
        this._marketplaceNavigator.OpenLinkedPage(WaveCastProductPageLink);
    }

    /// <summary>Closes the flyout and opens the Marketplace's own sign-in screen;
    /// <see cref="OnMarketplaceSignedIn"/> runs once the user is back.</summary>
    private void SignInOnMarketplace()
    {
        this.CloseFlyoutRequested?.Invoke(this, EventArgs.Empty);
        this._marketplaceNavigator.SignInAndReturnToMixingTable(this.OnMarketplaceSignedIn);
    }

    /// <summary>Offers the Marketplace's own account switch while an account is
    /// signed in and nothing is being activated.</summary>
    private bool CanSwitchMarketplaceAccount() => !this.IsActivationBusy && this.ShowAccountSwitch;

    [RelayCommand(CanExecute = nameof(CanSwitchMarketplaceAccount))]
    private void SwitchMarketplaceAccount() => this.SignInOnMarketplace();

    /// <summary>The sign-in screen has closed. The last answer is forgotten, and a
    /// reopen of the flyout is requested; <see cref="TakePendingFlyoutReopen"/>
    /// decides whether it happens.</summary>
    private void OnMarketplaceSignedIn()
    {
        // Nothing is requested after Dispose or without a product, since there is no flyout or
        // Marketplace step to return to.
        if (this._disposed || this.MarketplaceStatus == WaveCastMarketplaceStatus.Unavailable)
        {
            return;
        }

        // The remembered answer was about the account before the sign-in.
        this.ForgetMarketplaceAnswer();

        // Stamped with the TimeProvider so TakePendingFlyoutReopen can measure the 15-second
        // lifetime, and tests can move the clock.
        this._flyoutReopenRequestedAt = this._timeProvider.GetUtcNow();
    }

    [RelayCommand]
    private void SwitchToManualEntry() => this.EntryMode = WaveCastLicenseEntryMode.ManualKey;

    [RelayCommand]
    private void SwitchToMarketplaceEntry() => this.EntryMode = WaveCastLicenseEntryMode.Marketplace;

    [RelayCommand]
    private async Task OpenLearnMoreLinkAsync()
    {
        await this._obvotoLinkService.LaunchAsync("ewlhelp_wavecast_learn_more");
    }


    private void OnLicenseStateChanged(object? sender, WaveCastLicenseState state) =>
        this._dispatcher.TryEnqueue(() =>
        {
            // Marks that the engine has answered the current validation, so the
            // fallback in ValidateWithEngineAsync does not overwrite it.
            this._licenseResultAppliedForCurrentValidation = true;
            this.ApplyLicenseStateChange(state);
        });

    private void ApplyLicenseStateChange(WaveCastLicenseState state)
    {
        // The state moved from unlicensed to licensed: show the success state briefly.
        if (!this.IsLicensed && !this.LicenseState.IsPending() && state.IsLicensed())
        {
            this.IsSucceeded = true;

            // Each success restarts the 1.5 second timer, so only the latest success clears
            // IsSucceeded and an earlier timer cannot hide the newer banner early.
            this._hideSuccessCts?.Cancel();
            this._hideSuccessCts?.Dispose();
            this._hideSuccessCts = new CancellationTokenSource();

            _ = this.HideSuccessAfterDelayAsync(this._hideSuccessCts.Token);
        }

        // Set after the success check above, which has to compare against the previous state.
        this.LicenseState = state;
        this.IsValidating = false;
    }

    private async Task HideSuccessAfterDelayAsync(CancellationToken ct)
    {
        try
        {
            await Task.Delay(TimeSpan.FromMilliseconds(1500), ct);
            this.IsSucceeded = false;
        }
        catch (OperationCanceledException)
        {
            // A newer success has taken over the hide timer — leave the flag to it.
        }
    }

    private void OnSignInStateChanged(object? sender, bool isSignedIn) =>
        this._dispatcher.TryEnqueue(() =>
        {
            if (this._disposed || this.MarketplaceStatus == WaveCastMarketplaceStatus.Unavailable)
            {
                return;
            }

            // The remembered answer described the previous account; it is cleared even
            // while the flyout is closed, and re-checked only while it is open.
            this.ForgetMarketplaceAnswer();

            if (this._isFlyoutOpen)
            {
                // Not awaited; the refresh catches its own errors and reports them through
                // MarketplaceStatus.
                this.RefreshMarketplaceStatusAsync();
            }
        });

    /// <summary>Throws away the last answer the Marketplace gave and invalidates any
    /// status request already in flight.</summary>
    private void ForgetMarketplaceAnswer()
    {
        // Bumping the generation makes any refresh still awaiting discard its answer, and keeps
        // later requests from joining it.
        this._statusGeneration++;
        this.MarketplaceStatus = WaveCastMarketplaceStatus.Unknown;
        this.SignedInUserName = string.Empty;
    }

    private Task RefreshMarketplaceStatusAsync()
    {
        if (this._disposed || this.MarketplaceStatus == WaveCastMarketplaceStatus.Unavailable)
        {
            return Task.CompletedTask;
        }

        var running = this._statusRefresh;

        // A refresh still running for an older generation would answer for the previous account,
        // so a newer generation starts its own instead of joining it.
        if (running is { IsCompleted: false } && this._statusRefreshGeneration == this._statusGeneration)
        {
            return this._statusRefresh;
        }

        // Recorded before the call so a request made while the new refresh is awaiting joins it.
        this._statusRefreshGeneration = this._statusGeneration;
        return this._statusRefresh = this.RefreshMarketplaceStatusCoreAsync(this._statusGeneration);
    }

    private async Task RefreshMarketplaceStatusCoreAsync(int generation)
    {
        this.IsCheckingMarketplace = true;

        try
        {
            var status = await this._marketplace.GetStatusAsync(this._disposeCts.Token);

            // A refresh that outlived a ForgetMarketplaceAnswer drops its answer; otherwise it
            // would restore the status of the account before the sign-in.
            if (!this._disposed && generation == this._statusGeneration)
            {
                this.ApplyMarketplaceStatus(status);
            }
        }
        catch (OperationCanceledException) when (this._disposed)
        {
            // The flyout was disposed while the Marketplace was answering.
        }
        catch (Exception exception)
        {
            this._logger.LogError(exception, "Checking Wave Cast ownership on the Marketplace failed");

            if (!this._disposed && generation == this._statusGeneration)
            {
                this.ApplyMarketplaceStatus(WaveCastMarketplaceStatus.Unreachable);
            }
        }
        finally
        {
            // A newer generation has its own refresh, which owns the flag now.
            if (!this._disposed && generation == this._statusGeneration)
            {
                this.IsCheckingMarketplace = false;
            }
        }
    }

    private void ApplyMarketplaceStatus(WaveCastMarketplaceStatus status)
    {
        this.MarketplaceStatus = status;

        // No user name is shown for statuses in which no account is known to be signed in.
        this.SignedInUserName = status is WaveCastMarketplaceStatus.Unknown or WaveCastMarketplaceStatus.Unavailable or WaveCastMarketplaceStatus.SignedOut
            ? string.Empty
            : this._marketplace.SignedInUserName;
    }

    /// <summary>
    /// Unknown means a check is still due and Unavailable has no Marketplace step, so neither has
    /// an action to run.
    /// </summary>
    private bool CanRunMarketplaceAction() =>
        !this.IsActivationBusy && this.MarketplaceStatus is not (WaveCastMarketplaceStatus.Unknown or WaveCastMarketplaceStatus.Unavailable);

    /// <summary>Validates the manually entered key with the engine.</summary>
    [RelayCommand(CanExecute = nameof(CanActivateLicense))]
    private Task ActivateLicenseAsync() =>
        this.ValidateWithEngineAsync(this.LicenseKey.Trim(), WaveCastLicenseActivationSource.Manual);

    private async Task ActivateFromMarketplaceAsync()
    {
        if (this._disposed)
        {
            return;
        }

        this.MarketplaceProblem = WaveCastMarketplaceProblem.None;
        this.IsFetchingMarketplaceKey = true;

        try
        {
            var result = await this._marketplace.GetLicenseKeyAsync(this._disposeCts.Token);

            switch (result.Outcome)
            {
                case WaveCastMarketplaceKeyOutcome.Key:
                    // The fetched key goes through the same engine validation as a typed one, only
                    // tagged Marketplace, so its error shows beside the Marketplace step.
                    await this.ValidateWithEngineAsync(result.LicenseKey!, WaveCastLicenseActivationSource.Marketplace);
                    return;

                case WaveCastMarketplaceKeyOutcome.NoLicenseForAccount:
                    this.MarketplaceProblem = WaveCastMarketplaceProblem.NoLicenseForAccount;
                    this.ApplyMarketplaceStatus(WaveCastMarketplaceStatus.SignedInWithoutLicense);
                    return;

                default:
                    // Any outcome not named here, including new ones, is treated as Unreachable,
                    // which offers a retry.
                    this.ApplyMarketplaceStatus(result.Outcome switch
                    {
                        WaveCastMarketplaceKeyOutcome.NotAvailable => WaveCastMarketplaceStatus.Unavailable,
                        WaveCastMarketplaceKeyOutcome.NeedsSignIn => WaveCastMarketplaceStatus.SignedOut,
                        WaveCastMarketplaceKeyOutcome.SessionExpired => WaveCastMarketplaceStatus.SessionExpired,
                        _ => WaveCastMarketplaceStatus.Unreachable,
                    });
                    return;
            }
        }
        catch (OperationCanceledException) when (this._disposed)
        {
            // The flyout was disposed while the Marketplace was answering.
        }
        finally
        {
            // A disposed instance no longer backs any visible flyout.
            if (!this._disposed)
            {
                this.IsFetchingMarketplaceKey = false;
            }
        }
    }

    /// <summary>
    /// Whitespace-only input is refused here; the key passed on is also trimmed before validation.
    /// </summary>
    private bool CanActivateLicense() =>
        !string.IsNullOrWhiteSpace(this.LicenseKey) && !this.IsActivationBusy;

    private async Task ValidateWithEngineAsync(string key, WaveCastLicenseActivationSource source)
    {
        if (this._disposed)
        {
            return;
        }

        this.LastActivationSource = source;
        this.IsValidating = true;
        // Reset before the engine call, because LicenseStateChanged may be raised on another
        // thread while ValidateLicense is still running; its handler is queued to the dispatcher
        // and sets the flag there.
        this._licenseResultAppliedForCurrentValidation = false;

        try
        {
            // Runs off the dispatcher so a slow engine call does not block the UI; the return
            // value is ignored because the outcome arrives through LicenseStateChanged.
            _ = await Task.Run(() => this._engine.ValidateLicense(key));
        }
        catch (Exception exception)
        {
            this._logger.LogError(exception, "Wave Cast license validation threw");
        }

        // The engine reports asynchronously via LicenseStateChanged; clear the busy flag
        // ourselves if that didn't happen (e.g. ValidateLicense threw above). Guarded by
        // the result-applied flag so a real in-flight outcome is never overwritten.
        if (!this._disposed && !this._licenseResultAppliedForCurrentValidation)
        {
            this.ApplyLicenseStateChange(this._engine.GetLicenseState());
        }
    }

    /// <summary>Cancels any in-flight Marketplace answer and stops listening. Safe to
    /// call more than once.</summary>
    public void Dispose()
    {
        if (this._disposed)
        {
            return;
        }

        // Set first, so handlers already queued on the dispatcher and late Marketplace answers see
        // it and do nothing.
        this._disposed = true;
        this._engine.LicenseStateChanged -= this.OnLicenseStateChanged;
        this._marketplace.SignInStateChanged -= this.OnSignInStateChanged;
        // Cancelling ends pending GetStatusAsync and GetLicenseKeyAsync calls, whose catch blocks
        // swallow the cancellation only because _disposed is already true.
        this._disposeCts.Cancel();
        this._disposeCts.Dispose();

        this._hideSuccessCts?.Cancel();
        this._hideSuccessCts?.Dispose();
        this._hideSuccessCts = null;
    }

    public void OnFlyoutOpening()
    {
        this._isFlyoutOpen = true;
        // The flyout is open again, so a pending reopen request is withdrawn.
        this._flyoutReopenRequestedAt = null;

        // While a key is being fetched or validated, the mode and problem are left alone so the
        // view does not change under the running activation.
        if (!this.IsActivationBusy)
        {
            // Opening restates the default: the Marketplace step, with any problem
            // from a previous visit cleared.
            this.EntryMode = WaveCastLicenseEntryMode.Marketplace;
            this.MarketplaceProblem = WaveCastMarketplaceProblem.None;
        }

        // Not awaited; a refresh already running for the same generation is joined rather than
        // repeated.
        this.RefreshMarketplaceStatusAsync();
    }

    public void OnFlyoutClosed()
    {
        this._isFlyoutOpen = false;
    }

    /// <summary>Consumes a pending request to reopen the flyout and reports whether
    /// the reopen is still wanted: the request has not expired, this instance is not
    /// disposed and the activation form is still shown.</summary>
    public bool TakePendingFlyoutReopen()
    {
        var requestedAt = this._flyoutReopenRequestedAt;
        // Cleared before the checks, so a request is used at most once, even when it is declined.
        this._flyoutReopenRequestedAt = null;

        return requestedAt is { } stamp
            && !this._disposed
            && this.ShowActivationForm
            && this._timeProvider.GetUtcNow() - stamp <= FlyoutReopenLifetime;
    }
}
