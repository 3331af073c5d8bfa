/*
 * Wraps one Windows app capability, named by a key that is lowercased, and reports its permission
 * state from two sources: registry toggles and `AppCapability.CheckAccess`, which runs on a
 * dispatcher queue. To request access, the keys go to `TryRequestAccessForCapabilitiesAsync` on
 * the dispatcher, then `HasAllowedAccessForAllCapabilities` checks the result and records the
 * refused key. If the request fails, `GetSettingsRedirectUri` uses that key to pick a Settings
 * page, which is then launched. `ExecuteSafe` and `ExecuteSafeAsync` catch failures, log them and
 * return a fallback value. The capability's `AccessChanged` event is passed on as
 * `PermissionStatusChanged`.
 */
using Windows.Security.Authorization.AppCapabilityAccess;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using AppCapabilityAccessStatus = Windows.Security.Authorization.AppCapabilityAccess.AppCapabilityAccessStatus;
using AppCapabilityInstance = Windows.Security.Authorization.AppCapabilityAccess.AppCapability;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

internal class AppCapabilityWrapper : IAppCapabilityWrapper
{
    private readonly AppCapabilityInstance? _appCapability;
    private readonly string _appCapabilityKey;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILauncherWrapper _launcher;
    private readonly ILogger<AppCapabilityWrapper> _log;
    private readonly IRegistryWrapper _registryWrapper;
    /// <summary>
    /// Holds the capability that `GetSettingsRedirectUri` should target. Each non-empty request
    /// first sets it to the first requested key, and it then moves along with the status loop.
    /// </summary>
    private string? _deniedAppCapabilityKey;

    public bool SystemWidePermissionGranted =>
        ExecuteSafe(() => _registryWrapper.SystemWidePermissionGranted(_appCapabilityKey), false,
            "Failed to check system-wide permission for app capability '{AppCapabilityKey}'");

    public bool ApplicationWidePermissionGranted =>
        ExecuteSafe(() => _registryWrapper.ApplicationsWidePermissionGranted(_appCapabilityKey), false,
            "Failed to check application-wide permission for app capability '{AppCapabilityKey}'");

    public bool ApplicationSpecificPermissionGranted =>
        CheckAccessOnDispatcher() == AppCapabilityAccessStatus.Allowed;

    /// <summary>
    /// True for any answer other than `UserPromptRequired`, so `Denied` also counts as set. A
    /// failed check gives `UserPromptRequired`, which makes this false.
    /// </summary>
    public bool ApplicationSpecificPermissionSet =>
        CheckAccessOnDispatcher() != AppCapabilityAccessStatus.UserPromptRequired;

    public event EventHandler? PermissionStatusChanged;

    public AppCapabilityWrapper(string appCapabilityKey, IDispatcherQueueWrapper dispatcher,
        IRegistryWrapper registryWrapper, ILauncherWrapper launcher, ILogger<AppCapabilityWrapper> log)
    {
        // The same lowercased key is used for `Create`, the registry lookups, the log messages and
        // the Settings URI.
        _appCapabilityKey = appCapabilityKey.ToLowerInvariant();
        _dispatcher = dispatcher;
        _registryWrapper = registryWrapper;
        _launcher = launcher;
        _log = log;
        // If creation fails, _appCapability stays null. Status checks then report
        // UserPromptRequired, and PermissionStatusChanged never fires.
        try
        {
            _appCapability = AppCapabilityInstance.Create(_appCapabilityKey);
            _appCapability.AccessChanged += OnAccessChanged;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to initialize AppCapabilityWrapper for '{AppCapabilityKey}'",
                _appCapabilityKey);
        }
    }

    public async Task RequestAccessForCapabilitiesOrOpenSettingsAsync(
        IEnumerable<string> appCapabilityKeys)
    {
        // `ToArray` enumerates the input only once. The same array then serves the request, the
        // status lookups and the logs.
        var capabilityNames = appCapabilityKeys
            .Select(static appCapabilityKey => appCapabilityKey.ToLowerInvariant())
            .ToArray();
        if (capabilityNames.Length == 0)
        {
            return;
        }

        // Preset so that if the request throws, the Settings page targets the first requested
        // capability rather than this wrapper's own key.
        _deniedAppCapabilityKey = capabilityNames[0];
        // An exception becomes `false`, so it takes the same Settings path as a refusal. The
        // `(object)` cast passes the array as one log argument instead of spreading it into
        // `params`.
        if (await ExecuteSafeAsync(() => TryRequestAccessForCapabilitiesAsync(capabilityNames), false,
                "Unexpected failure while requesting access for app capabilities: {AppCapabilities}",
                (object)capabilityNames))
        {
            _log.LogInformation(
                "App capability request succeeded for: {AppCapabilities}", (object)capabilityNames);
            return;
        }

        var settingsUri = GetSettingsRedirectUri();
        _log.LogInformation(
            "Opening Settings URI '{SettingsUri}' for app capabilities that now require manual enablement: {AppCapabilities}",
            settingsUri, capabilityNames);
        await _launcher.LaunchInBrowserAsync(settingsUri);
    }

    public Task RequestAccessOrOpenSettingsAsync()
    {
        return RequestAccessForCapabilitiesOrOpenSettingsAsync([_appCapabilityKey]);
    }

    public async Task<bool> GetApplicationSpecificPermissionGrantedAsync()
    {
        return await CheckAccessOnDispatcherAsync() == AppCapabilityAccessStatus.Allowed;
    }

    public async Task<bool> GetApplicationSpecificPermissionSetAsync()
    {
        return await CheckAccessOnDispatcherAsync() != AppCapabilityAccessStatus.UserPromptRequired;
    }

    /// <summary>
    /// The key is passed explicitly because the async helper logs only the arguments it is given.
    /// </summary>
    private Task<AppCapabilityAccessStatus> CheckAccessOnDispatcherAsync()
    {
        if (_appCapability == null)
        {
            return Task.FromResult(AppCapabilityAccessStatus.UserPromptRequired);
        }

        return ExecuteSafeAsync(
            () => _dispatcher.EnqueueAsync(
                () => _appCapability.CheckAccess(),
                DispatcherQueuePriority.Normal),
            AppCapabilityAccessStatus.UserPromptRequired,
            "Failed to check access for app capability '{AppCapabilityKey}'",
            _appCapabilityKey);
    }

    private AppCapabilityAccessStatus CheckAccessOnDispatcher()
    {
        // Blocks the caller until the dispatcher has run the check and the task has completed.
        return CheckAccessOnDispatcherAsync().GetAwaiter().GetResult();
    }

    private Uri GetSettingsRedirectUri()
    {
        // The toggles of the capability that was refused are read. If either is off, or its check
        // failed and returned false, that capability's page opens. For example, key "microphone"
        // gives "ms-settings:privacy-microphone".
        var appCapabilityKey = _deniedAppCapabilityKey ?? _appCapabilityKey;
        // `&&` short-circuits, so the application-wide toggle is read only when the system-wide
        // one is on. Both on means the capability itself is blocked for this app, so the app's own
        // settings page opens instead.
        if (!ExecuteSafe(() => _registryWrapper.SystemWidePermissionGranted(appCapabilityKey) && _registryWrapper.ApplicationsWidePermissionGranted(appCapabilityKey), false,
                "Failed to check permissions while opening Settings from app capability '{AppCapabilityKey}'"))
        {
            return new Uri("ms-settings:privacy-" + appCapabilityKey);
        }

        return new Uri("ms-settings:appsfeatures-app");
    }

    private async Task<bool> TryRequestAccessForCapabilitiesAsync(string[] capabilityNames)
    {
        // Uses the `Func<Task<T>>` overload, so the request runs on the dispatcher and the
        // returned dictionary of name to status is awaited.
        var accessStatuses = await _dispatcher.EnqueueAsync(
            () => AppCapabilityInstance.RequestAccessForCapabilitiesAsync(capabilityNames).AsTask(),
            DispatcherQueuePriority.Normal);
        return HasAllowedAccessForAllCapabilities(capabilityNames, accessStatuses);
    }

    private bool HasAllowedAccessForAllCapabilities(IEnumerable<string> capabilityNames,
        IReadOnlyDictionary<string, AppCapabilityAccessStatus> accessStatuses)
    {
        // Checks names in the order requested and stops at the first one missing or not `Allowed`.
        // For example, with `camera` `Allowed` and `microphone` `Denied`, the denied key ends as
        // "microphone" and the method returns `false`.
        foreach (var capabilityName in capabilityNames)
        {
            _deniedAppCapabilityKey = capabilityName;
            if (!accessStatuses.TryGetValue(capabilityName, out var accessStatus))
            {
                _log.LogError(
                    "App capability request returned no access status for '{AppCapabilityKey}'",
                    capabilityName);
                return false;
            }

            if (accessStatus == AppCapabilityAccessStatus.Allowed)
            {
                _log.LogInformation("App capability request for '{AppCapabilityKey}' was accepted",
                    capabilityName);
                continue;
            }

            _log.LogInformation(
                "App capability request for '{AppCapabilityKey}' was not granted and returned '{AccessStatus}'",
                capabilityName, accessStatus);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Exceptions thrown by subscribers are logged here instead of escaping the `AccessChanged`
    /// callback.
    /// </summary>
    private void OnAccessChanged(AppCapabilityInstance sender, AppCapabilityAccessChangedEventArgs args)
    {
        try
        {
            PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            _log.LogError(ex,
                "Failed to notify permission status change for app capability '{AppCapabilityKey}'",
                _appCapabilityKey);
        }
    }

    /// <summary>
    /// Always passes `_appCapabilityKey` as the only message argument, so each message must have
    /// exactly one placeholder.
    /// </summary>
    private T ExecuteSafe<T>(Func<T> action, T fallbackValue, string errorMessage)
    {
        try
        {
            return action();
        }
        catch (Exception exception)
        {
            _log.LogError(exception, errorMessage, _appCapabilityKey);
            return fallbackValue;
        }
    }

    /// <summary>
    /// Unlike `ExecuteSafe`, this logs with the caller's arguments, so messages may name several
    /// values or an array.
    /// </summary>
    private async Task<T> ExecuteSafeAsync<T>(Func<Task<T>> action, T fallbackValue, string errorMessage,
        params object[] args)
    {
        try
        {
            return await action();
        }
        catch (Exception exception)
        {
            _log.LogError(exception, errorMessage, args);
            return fallbackValue;
        }
    }
}
