using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Entitlements;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.Marketplace;

internal sealed partial class MarketplaceViewModel : ObservableObject, IMarketplaceSignIn, IDisposable
{
    /// <summary>
    /// Maximum time to wait for a sign-in callback from the browser before assuming the
    /// flow was abandoned (e.g. user closed the browser tab).
    /// </summary>
    private static readonly TimeSpan SignInTimeout = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Marketplace comes in through the constructor and its events are unsubscribed in Dispose, so
    /// this instance has to be disposed before the marketplace is dropped, otherwise its handlers
    /// stay subscribed.
    /// </summary>
    private readonly IBasicMarketplace _marketplace;
    private readonly ILauncherWrapper _launcher;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<MarketplaceViewModel> _log;
    private readonly ILocalizationManager _localizationManager;

    [ObservableProperty]
    private string _downloadStatus;

    /// <summary>
    /// Touched only from dispatcher callbacks or the UI thread, so checking it and then setting it
    /// in the sign-in entry points needs no lock.
    /// </summary>
    private bool _isSignInInProgress;
    private CancellationTokenSource _signInTimeoutCts;

    /// <summary>
    /// Cached BitmapImage for the user's avatar — created once when the URL arrives so the XAML
    /// binding gets a stable object and never triggers a new image load on every binding-refresh cycle.
    /// </summary>
    private BitmapImage _userAvatarImage;

    /// <summary>
    /// True while a sign-in attempt is outstanding on this view model instance. Set to true
    /// synchronously in any entry point (<see cref="SignInIfIdleAsync"/>,
    /// <see cref="SignInAsync"/>, <see cref="CreateAccountAsync"/>). Cleared on sign-in success
    /// or failure (<see cref="OnLoginStatusChanged"/>), on timeout, and on cancellation.
    /// </summary>
    public bool IsSignInInProgress
    {
        get => _isSignInInProgress;
        private set
        {
            // CanSignIn depends on this flag, so when the flag changes, bindings on CanSignIn must
            // be told as well, or the button keeps its old enabled state.
            if (SetProperty(ref _isSignInInProgress, value))
            {
                // Drives the Account dialog's primary "Sign in" button enable state.
                OnPropertyChanged(nameof(CanSignIn));
                OnPropertyChanged(nameof(AccountStatusText));
            }
        }
    }

    public MarketplaceViewModel(IBasicMarketplace marketplace, ILauncherWrapper launcher, ILogger<MarketplaceViewModel> log, IDispatcherQueueWrapper dispatcher, ILocalizationManager localizationManager)
    {
        _marketplace = marketplace;
        _launcher = launcher;
        _log = log;
        _localizationManager = localizationManager;
        _downloadStatus = string.Empty;
        _dispatcherQueue = dispatcher;

        // Subscribing happens before the cached avatar is read, so an avatar that arrives between
        // the two steps is still picked up by the handler.
        _marketplace.DownloadManager.DownloadStarted += OnDownloadStarted;
        _marketplace.DownloadManager.DownloadCompleted += OnDownloadCompleted;
        _marketplace.DownloadManager.DownloadFailed += OnDownloadFailed;

        _marketplace.Users.LoginStatusChanged += OnLoginStatusChanged;
        _marketplace.Users.AvatarUpdated += OnAvatarUpdated;

        // Create bitmap immediately if avatar was already cached before this ViewModel was constructed.
        var existingPath = _marketplace.Users.AvatarFilePath;
        // A null path means no avatar is cached yet; the bitmap is then built when AvatarUpdated
        // fires.
        if (existingPath != null)
        {
            log.LogDebug("Avatar already cached at ViewModel construction — creating BitmapImage now");
            OnAvatarUpdated(this, existingPath);
        }
    }

    /// <summary>
    /// Download events may be raised off the UI thread, so the bound property is only set on the
    /// dispatcher queue.
    /// </summary>
    private void OnDownloadStarted(object sender, MarketplaceDownloadManager.DownloadInformationEvent e) =>
        _dispatcherQueue.TryEnqueue(() => DownloadStatus = string.Format(_localizationManager.Get("Marketplace_DownloadStatus_Downloading"), e.Name));

    private void OnDownloadCompleted(object sender, MarketplaceDownloadManager.DownloadInformationEvent e) =>
        _dispatcherQueue.TryEnqueue(() => DownloadStatus = string.Format(_localizationManager.Get("Marketplace_DownloadStatus_Installed"), e.Name));

    private void OnDownloadFailed(object sender, MarketplaceDownloadManager.DownloadInformationEvent e) =>
        _dispatcherQueue.TryEnqueue(() => DownloadStatus = string.Format(_localizationManager.Get("Marketplace_DownloadStatus_Failed"), e.Name));

    private void OnLoginStatusChanged(object sender, bool loggedIn)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // A sign-out drops the cached bitmap so the previous user's avatar doesn't remain
            // bound.
            if (!loggedIn)
            {
                _userAvatarImage = null;
                OnPropertyChanged(nameof(UserAvatarImage));
            }
            // Success and failure both finish the attempt, so both stop the timeout and re-enable
            // sign-in.
            ClearSignInInProgress();
        });
    }

    private void OnAvatarUpdated(object sender, string filePath)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            _log.LogDebug("OnAvatarUpdated: loading BitmapImage on UI thread from {Path}", filePath);
            // A bad path or URI is logged and leaves no avatar instead of throwing on the UI
            // thread.
            try
            {
                _userAvatarImage = new BitmapImage(new Uri(filePath));
                _log.LogInformation("OnAvatarUpdated: BitmapImage loaded successfully");
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "OnAvatarUpdated: BitmapImage load failed — avatar will not be shown");
                _userAvatarImage = null;
            }
            OnPropertyChanged(nameof(UserAvatarImage));
        });
    }

    /// <summary>
    /// Signals that the sign-in flow has ended without a login-status change (e.g. the device
    /// code expired, and the dialog closed). Clears the in-progress state so the UI re-enables
    /// sign-in instead of staying stuck on "Sign-in in progress".
    /// </summary>
    public void NotifySignInFlowEnded()
    {
        // Callers may be on any thread; queuing keeps all changes to the flag and the timeout
        // source on the UI thread.
        _dispatcherQueue.TryEnqueue(ClearSignInInProgress);
    }

    private void ClearSignInInProgress()
    {
        // Cancelling first makes the pending Task.Delay end with OperationCanceledException, so
        // this is the only clear for this attempt.
        _signInTimeoutCts?.Cancel();
        _signInTimeoutCts?.Dispose();
        _signInTimeoutCts = null;
        IsSignInInProgress = false;

        // These getters read marketplace state with no backing fields, so they are refreshed
        // together whenever a sign-in attempt ends.
        OnPropertyChanged(nameof(IsLoggedIn));
        OnPropertyChanged(nameof(UserName));
        OnPropertyChanged(nameof(UserInitials));
        OnPropertyChanged(nameof(UserAvatarImage));
        OnPropertyChanged(nameof(DefaultAvatarColor));
        OnPropertyChanged(nameof(AccountStatusText));
        OnPropertyChanged(nameof(SignedInVisibility));
        OnPropertyChanged(nameof(SignedOutVisibility));
        OnPropertyChanged(nameof(CanSignIn));
    }

    #region IMarketplaceSignIn Implementation

    public bool IsLoggedIn => _marketplace.Users.IsLogged();
    public string UserName => _marketplace.Users.UserName;
    public string UserInitials => _marketplace.Users.UserInitials;
    public BitmapImage UserAvatarImage => _userAvatarImage;
    public string DefaultAvatarColor => _marketplace.Users.DefaultAvatarColor;

    /// <summary>
    /// True when sign-in is currently allowed — i.e. the viewer is not already logged in
    /// AND we're not waiting for a callback from a previous sign-in attempt.
    /// </summary>
    public bool CanSignIn => !IsLoggedIn && !IsSignInInProgress;

    /// <summary>
    /// Coalescing entry point used by the Account dialog. If a sign-in attempt is already
    /// in flight (<see cref="IsSignInInProgress"/> is true), this is a no-op. Otherwise it
    /// calls <see cref="SignInAsync"/>.
    /// </summary>
    public async Task SignInIfIdleAsync()
    {
        // The check and the later set both run inside one dispatcher callback, which keeps two
        // quick clicks from opening two browser flows.
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            if (IsSignInInProgress)
            {
                _log.LogDebug("SignInIfIdleAsync: sign-in already in progress — ignoring duplicate request");
                return;
            }

            await SignInAsync();
        }, DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Starts the standard sign-in flow. Sets <see cref="IsSignInInProgress"/> synchronously
    /// so that any UI rebinding occurring before the await resolves sees the correct state.
    /// The flag is cleared when the sign-in callback fires
    /// (<see cref="OnLoginStatusChanged"/>) or after <see cref="SignInTimeout"/> elapses.
    /// </summary>
    public async Task SignInAsync()
    {
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            var url = _marketplace.Users.GetExternalLoginUrl();
            // With no URL the flag stays false and no timeout starts, so sign-in remains
            // available.
            if (url is null)
            {
                _log.LogWarning("SignInAsync: no sign-in URL could be built — browser not launched");
                return;
            }

            // The flag is set before the await, so bindings that refresh while the browser is
            // opening already show the in-progress state.
            IsSignInInProgress = true;
            StartSignInTimeout();
            await _launcher.LaunchInBrowserAsync(url);
        }, DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Opens the browser at the Obvoto marketplace registration page so the user can create a new
    /// account. Much like <see cref="SignInAsync"/>, the dispatcher callback is used as
    /// this modifies the <see cref="_marketplace"/> state, which should be executed on the UI thread.
    /// </summary>
    public async Task CreateAccountAsync()
    {
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            // Registration also counts as a sign-in attempt: it sets the same flag and timeout so
            // the dialog waits for the login callback.
            var url = _marketplace.Users.GetExternalRegisterUrl();
            if (url is null)
            {
                _log.LogWarning("CreateAccountAsync: no registration URL could be built — browser not launched");
                return;
            }

            IsSignInInProgress = true;
            StartSignInTimeout();
            await _launcher.LaunchInBrowserAsync(url);
        }, DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Signs the user out first when a session is stored, then starts a fresh sign-in flow.
    /// </summary>
    public async Task SignInAgainAsync()
    {
        // Sign-out is awaited first so the new flow doesn't start while a stored session is still
        // active.
        if (IsLoggedIn)
        {
            _log.LogInformation("Signing out the stored Marketplace session before signing in again");
            await SignOutAsync();
        }

        await SignInAsync();
    }

    private async Task LaunchBrowserFlowAsync(Func<Uri> buildUrl, string caller)
    {
        var url = buildUrl();
        if (url is null)
        {
            _log.LogWarning("{Caller}: no OAuth URL could be built — browser not launched", caller);
            return;
        }

        IsSignInInProgress = true;
        StartSignInTimeout();
        await _launcher.LaunchInBrowserAsync(url);
    }

    /// <summary>
    /// Starts a watchdog timer. If no callback arrives within <see cref="SignInTimeout"/>,
    /// assume the user closed the browser and clear the in-progress state so the next sign-in
    /// attempt is allowed to start a fresh flow.
    /// </summary>
    private async void StartSignInTimeout()
    {
        // Calling again replaces the earlier watchdog, so only the newest attempt's 30-second
        // window is able to clear the flag.
        _signInTimeoutCts?.Cancel();
        _signInTimeoutCts?.Dispose();
        _signInTimeoutCts = new CancellationTokenSource();
        var token = _signInTimeoutCts.Token;

        try
        {
            // async void: this is started without being awaited, and the catch below keeps
            // cancellation from reaching the dispatcher unhandled.
            await Task.Delay(SignInTimeout, token);
            // The clear is queued because the code after the delay may resume on a thread pool
            // thread.
            _dispatcherQueue.TryEnqueue(ClearSignInInProgress);
        }
        catch (OperationCanceledException)
        {
            // Login completed or sign-OUT happened before timeout — nothing to do.
        }
    }

    public async Task SignOutAsync()
    {
        await _marketplace.Users.LogoutAsync();
    }

    #endregion

    #region Account Dialog Properties

    /// <summary>
    /// Human-readable summary shown at the top of the Account dialog: "Signed in as &lt;name&gt;"
    /// when the viewer has an active session, "Not signed in" otherwise. During an in-flight
    /// sign-in flow it surfaces a "please complete…" message so the user sees active feedback.
    /// </summary>
    public string AccountStatusText
    {
        get
        {
            // The in-progress message comes before the logged-in check, so a sign-in again shows
            // progress even while an old session is still reported.
            if (IsSignInInProgress)
                return "Sign-in in progress — please complete the sign-in in your browser…";
            if (!IsLoggedIn)
                return "Not signed in";
            return $"Signed in as {UserName}";
        }
    }

    /// <summary>
    /// Controls visibility of XAML elements that should only appear when a marketplace
    /// session is active (greeting, avatar, manage account button). Backed by
    /// <see cref="IsLoggedIn"/>; refreshed after a login state change via
    /// <see cref="OnPropertyChanged"/>.
    /// </summary>
    public Visibility SignedInVisibility => IsLoggedIn ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Controls visibility of XAML elements that should only appear when the viewer is
    /// signed out. Inverse of <see cref="SignedInVisibility"/>.
    /// </summary>
    public Visibility SignedOutVisibility => IsLoggedIn ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Opens the user's account management page in the default browser (e.g. email
    /// or password management). No-op when the URL cannot be constructed.
    /// </summary>
    public async Task ManageAccountAsync()
    {
        var url = _marketplace.WebsiteLinks.GetOutboundPageUrl(MarketplaceDataStructures.LinkType.ManageAccount);
        if (url is not null)
        {
            await _launcher.LaunchInBrowserAsync(url);
        }
        else
        {
            _log.LogError("ManageAccountAsync: no URL could be constructed — browser not launched");
        }
    }

    /// <summary>
    /// Opens the public marketplace website page (GetMarketplace link) in the default browser.
    /// No-op when the URL cannot be constructed.
    /// </summary>
    public async Task LaunchMarketplaceAsync()
    {
        var url = _marketplace.WebsiteLinks.GetOutboundPageUrl(MarketplaceDataStructures.LinkType.GetMarketplace);
        _log.LogInformation("LaunchMarketplaceAsync: launching outbound page URL: {Url}", url);
        if (url is not null)
        {
            await _launcher.LaunchInBrowserAsync(url);
        }
        else
        {
            _log.LogError("LaunchMarketplaceAsync: no URL could be constructed — browser not launched");
        }
    }
    #endregion

    public void Dispose()
    {
        _marketplace.Users.LoginStatusChanged -= OnLoginStatusChanged;
        _marketplace.Users.AvatarUpdated -= OnAvatarUpdated;
        _marketplace.DownloadManager.DownloadStarted -= OnDownloadStarted;
        _marketplace.DownloadManager.DownloadCompleted -= OnDownloadCompleted;
        _marketplace.DownloadManager.DownloadFailed -= OnDownloadFailed;

        // Cancel any in-flight sign-in timeout so we don't try to clear state after the
        // view model has been unloaded.
        _signInTimeoutCts?.Cancel();
        // The handlers are removed above, but without this a pending timeout could still call
        // ClearSignInInProgress after disposal.
        _signInTimeoutCts?.Dispose();
        _signInTimeoutCts = null;
    }

    /// <summary>
    /// Raises a property-changed notification for the given property from outside this ViewModel.
    /// </summary>
    internal void OnPropertyChangedPublic(string propertyName) => OnPropertyChanged(propertyName);
}
