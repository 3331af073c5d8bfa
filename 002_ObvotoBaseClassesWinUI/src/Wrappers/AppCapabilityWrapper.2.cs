/*
 * Creates and runs wrappers around a Windows AppCapability for one lowercased capability key. The
 * factory gives each wrapper its own dispatcher but shares the registry, launcher and logger
 * factory across all of them. The wrapper reads system-wide and application-wide switches through
 * the registry wrapper. It runs CheckAccess and access requests on the dispatcher queue, and it
 * forwards AccessChanged as PermissionStatusChanged. When a request fails or any capability is not
 * Allowed, it opens an ms-settings page chosen from _deniedAppCapabilityKey, which the request
 * flow writes and GetSettingsRedirectUri reads. Exceptions are logged and replaced with fallback
 * values rather than thrown.
 */
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Security.Authorization.AppCapabilityAccess;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public class AppCapabilityWrapperFactory : IAppCapabilityWrapperFactory
{
    private readonly IFactory<IDispatcherQueueWrapper> _dispatcherFactory;
    private readonly IRegistryWrapper _registryWrapper;
    private readonly ILauncherWrapper _launcher;
    private readonly ILoggerFactory _loggerFactory;

    public AppCapabilityWrapperFactory(IFactory<IDispatcherQueueWrapper> dispatcherFactory, IRegistryWrapper registryWrapper, ILauncherWrapper launcher, ILoggerFactory loggerFactory)
    {
        _dispatcherFactory = dispatcherFactory;
        _registryWrapper = registryWrapper;
        _launcher = launcher;
        _loggerFactory = loggerFactory;
    }

    public IAppCapabilityWrapper Create(string appCapabilityKey)
    {
        // Each call takes a new dispatcher from _dispatcherFactory and a logger typed to
        // AppCapabilityWrapper.
        return new AppCapabilityWrapper(appCapabilityKey,_dispatcherFactory.Create(), _registryWrapper, _launcher, _loggerFactory.CreateLogger<AppCapabilityWrapper>());
    }
}

internal class AppCapabilityWrapper : IAppCapabilityWrapper
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly string _appCapabilityKey;
    /// <summary>
    /// This stays null when AppCapability.Create or the event subscription throws in the
    /// constructor. Access checks then report UserPromptRequired without using the dispatcher.
    /// </summary>
    private readonly AppCapability? _appCapability;
    private readonly ILauncherWrapper _launcher;
    private readonly ILogger<AppCapabilityWrapper> _log;
    private readonly IRegistryWrapper _registryWrapper;
    /// <summary>
    /// Selects the privacy Settings page. It starts as the first requested name and is then
    /// overwritten with each name checked, so it ends on the first missing or non-Allowed
    /// capability.
    /// </summary>
    private string? _deniedAppCapabilityKey;
    /// <summary>
    /// Registry exceptions are logged with the key, and the property reads them as false.
    /// </summary>
    public bool SystemWidePermissionGranted => ExecuteSafe(() => _registryWrapper.SystemWidePermissionGranted(_appCapabilityKey), false, "Failed to check system-wide permission for app capability '{AppCapabilityKey}'");
    public bool ApplicationWidePermissionGranted => ExecuteSafe(() => _registryWrapper.ApplicationsWidePermissionGranted(_appCapabilityKey), false, "Failed to check application-wide permission for app capability '{AppCapabilityKey}'");

    /// <summary>
    /// Blocks the caller until the dispatcher check finishes. A missing capability object or a
    /// failed check gives UserPromptRequired, so the property returns false.
    /// </summary>
    public bool ApplicationSpecificPermissionGranted => CheckAccessOnDispatcher() == AppCapabilityAccessStatus.Allowed;

    /// <summary>
    /// Any status other than UserPromptRequired counts as set, so Denied also returns true.
    /// </summary>
    public bool ApplicationSpecificPermissionSet => CheckAccessOnDispatcher() != AppCapabilityAccessStatus.UserPromptRequired;

    public event EventHandler? PermissionStatusChanged;

    public AppCapabilityWrapper(string appCapabilityKey, IDispatcherQueueWrapper dispatcher, IRegistryWrapper registryWrapper,ILauncherWrapper launcher, ILogger<AppCapabilityWrapper> log)
    {
        // The lowercased key is used for AppCapability.Create, for the registry lookups and for
        // the ms-settings privacy URI.
        _appCapabilityKey = appCapabilityKey.ToLowerInvariant();
        _dispatcher = dispatcher;
        _registryWrapper = registryWrapper;
        _launcher = launcher;
        _log = log;

        // Failure is logged rather than thrown, so the wrapper still constructs and the
        // registry-based properties keep working.
        try
        {
            _appCapability = AppCapability.Create(_appCapabilityKey);
            _appCapability.AccessChanged += OnAccessChanged;
        }
        catch (Exception exception)
        {
            _log.LogError(exception, "Failed to initialize AppCapabilityWrapper for '{AppCapabilityKey}'", _appCapabilityKey);
        }
    }

    public async Task RequestAccessForCapabilitiesOrOpenSettingsAsync(IEnumerable<string> appCapabilityKeys)
    {
        // Empty input returns at once, with neither a request nor a Settings launch.
        var capabilityNames = appCapabilityKeys.Select(appCapabilityKey => appCapabilityKey.ToLowerInvariant()).ToArray();
        if (capabilityNames.Length == 0)
        {
            return;
        }

        // Set before the request, so a request that throws still sends Settings to the first
        // capability.
        _deniedAppCapabilityKey = capabilityNames[0];
        // Exceptions from the dispatcher or the request become false, which leads to the Settings
        // path below.
        var requestSucceeded = await ExecuteSafeAsync(() => TryRequestAccessForCapabilitiesAsync(capabilityNames),
            false,
            "Unexpected failure while requesting access for app capabilities: {AppCapabilities}",
            capabilityNames);
        if (requestSucceeded)
        {
            _log.LogInformation("App capability request succeeded for: {AppCapabilities}", capabilityNames);
            return;
        }

        // Example: the request is for ["webcam","microphone"], webcam returns Allowed and
        // microphone returns Denied, so the denied key is "microphone". This opens
        // ms-settings:privacy-microphone unless both registry switches are on for it.
        var settingsUri = GetSettingsRedirectUri();
        _log.LogInformation("Opening Settings URI '{SettingsUri}' for app capabilities that now require manual enablement: {AppCapabilities}", settingsUri, capabilityNames);
        await _launcher.LaunchInBrowserAsync(settingsUri);
    }

    public Task RequestAccessOrOpenSettingsAsync()
    {
        // Wraps the single key so it goes through the same request-or-Settings flow as a list.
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

    private Task<AppCapabilityAccessStatus> CheckAccessOnDispatcherAsync()
    {
        if (_appCapability is null)
        {
            return Task.FromResult(AppCapabilityAccessStatus.UserPromptRequired);
        }

        // CheckAccess runs as a dispatcher queue item. Failures are logged with the key and give
        // UserPromptRequired.
        return ExecuteSafeAsync(async () => await _dispatcher.EnqueueAsync(() => _appCapability.CheckAccess()),
            AppCapabilityAccessStatus.UserPromptRequired,
            "Failed to check access for app capability '{AppCapabilityKey}'",
            _appCapabilityKey);
    }

    private AppCapabilityAccessStatus CheckAccessOnDispatcher()
    {
        return CheckAccessOnDispatcherAsync().GetAwaiter().GetResult();
    }

    private Uri GetSettingsRedirectUri()
    {
        var appCapabilityKey = _deniedAppCapabilityKey ?? _appCapabilityKey;
        // Both switches must be on. Because && short-circuits, the application-wide switch is not
        // read when the system-wide switch is off, and any exception counts as not granted.
        var permissionGranted = ExecuteSafe(() => _registryWrapper.SystemWidePermissionGranted(appCapabilityKey) && _registryWrapper.ApplicationsWidePermissionGranted(appCapabilityKey), false, "Failed to check permissions while opening Settings from app capability '{AppCapabilityKey}'");
        // With both switches on, the app's own settings page opens. Otherwise the privacy page for
        // that capability opens, for example ms-settings:privacy-webcam.
        return permissionGranted
            ? new Uri("ms-settings:appsfeatures-app")
            : new Uri($"ms-settings:privacy-{appCapabilityKey}");
    }

    private async Task<bool> TryRequestAccessForCapabilitiesAsync(string[] capabilityNames)
    {
        // The request is started through the dispatcher and awaited. It returns a map from
        // capability name to access status.
        var accessStatuses = await _dispatcher.EnqueueAsync(() => AppCapability.RequestAccessForCapabilitiesAsync(capabilityNames).AsTask());
        return HasAllowedAccessForAllCapabilities(capabilityNames, accessStatuses);
    }

    private bool HasAllowedAccessForAllCapabilities(IEnumerable<string> capabilityNames,
        IReadOnlyDictionary<string, AppCapabilityAccessStatus> accessStatuses)
    {
        // Checks names in input order and stops at the first one that is missing from the map or
        // not Allowed, leaving _deniedAppCapabilityKey on it. An empty sequence returns true.
        foreach (var capabilityName in capabilityNames)
        {
            _deniedAppCapabilityKey = capabilityName;
            if (!accessStatuses.TryGetValue(capabilityName, out var accessStatus))
            {
                _log.LogError("App capability request returned no access status for '{AppCapabilityKey}'", capabilityName);
                return false;
            }

            if (accessStatus == AppCapabilityAccessStatus.Allowed)
            {
                _log.LogInformation("App capability request for '{AppCapabilityKey}' was accepted", capabilityName);
                continue;
            }

            _log.LogInformation("App capability request for '{AppCapabilityKey}' was not granted and returned '{AccessStatus}'", capabilityName, accessStatus);
            return false;
        }

        return true;
    }

    private void OnAccessChanged(AppCapability sender, AppCapabilityAccessChangedEventArgs args)
    {
        try
        {
            // Exceptions thrown by subscribers are logged here, so they do not leave the
            // AccessChanged callback.
            PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception exception)
        {
            _log.LogError(exception, "Failed to notify permission status change for app capability '{AppCapabilityKey}'", _appCapabilityKey);
        }
    }

    /// <summary>
    /// Always passes _appCapabilityKey as the only log argument, so errorMessage is expected to
    /// hold a single placeholder.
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
    /// The args fill the message's structured log placeholders. Unlike ExecuteSafe, the caller
    /// chooses them.
    /// </summary>
    private async Task<T> ExecuteSafeAsync<T>(Func<Task<T>> action, T fallbackValue, string errorMessage, params object[] args)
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
