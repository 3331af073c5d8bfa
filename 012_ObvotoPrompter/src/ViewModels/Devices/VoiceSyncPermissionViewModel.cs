using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Owns the Windows microphone permission state for a device-scoped consumer (the
/// per-device voice-sync ViewModel). Subscribes to
/// <see cref="IAppCapabilityWrapper.PermissionStatusChanged"/>, marshals the update
/// to the UI thread, and re-exposes the granted state as observable
/// <see cref="HasPermission"/> so the UI can bind to it.
/// </summary>
/// <remarks>
/// The constructor instantiates a fresh <see cref="IAppCapabilityWrapper"/> via
/// <see cref="IAppCapabilityWrapperFactory.Create"/> so the device-scoped probe is
/// independent of any other device's probe.
/// </remarks>
public partial class VoiceSyncPermissionViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// WinRT <c>AppCapability</c> probe for the <c>"Microphone"</c> capability. Owns
    /// the <see cref="IAppCapabilityWrapper.PermissionStatusChanged"/> subscription and
    /// exposes the synchronous <see cref="IAppCapabilityWrapper.Granted"/> snapshot
    /// that seeds <see cref="HasPermission"/>.
    /// </summary>
    private readonly IAppCapabilityWrapper _appCapabilityWrapper;

    /// <summary>
    /// UI dispatcher used to marshal the wrapper event onto the UI thread before
    /// mutating <see cref="HasPermission"/>.
    /// </summary>
    private readonly IDispatcherQueueWrapper _dispatcher;

    /// <summary>
    /// <c>true</c> when microphone access is granted for this app. Seeded from the
    /// wrapper's <see cref="IAppCapabilityWrapper.Granted"/> snapshot during construction
    /// and kept fresh by <see cref="OnPermissionStatusChanged"/>.
    /// </summary>
    [ObservableProperty]
    internal partial bool HasPermission { get; set; }

    /// <summary>
    /// Raised whenever the wrapper reports a permission status change.
    /// </summary>
    internal event EventHandler? PermissionStatusChanged;

    /// <summary>
    /// Initializes a new instance of the <see cref="VoiceSyncPermissionViewModel"/> class.
    /// </summary>
    /// <param name="appCapabilityWrapperFactory">
    /// Factory used to construct the microphone <see cref="IAppCapabilityWrapper"/>.
    /// </param>
    /// <param name="dispatcher">
    /// UI dispatcher used to marshal permission-status updates onto the UI thread.
    /// </param>
    /// <param name="loggerFactory">
    /// Logger factory.
    /// </param>
    public VoiceSyncPermissionViewModel(
        IAppCapabilityWrapperFactory appCapabilityWrapperFactory,
        IDispatcherQueueWrapper dispatcher,
        ILoggerFactory loggerFactory)
    {
        _appCapabilityWrapper = appCapabilityWrapperFactory.Create("Microphone");
        _dispatcher = dispatcher;

        // Subscribing before taking the snapshot means a status change that lands between the two
        // steps still triggers a refresh instead of being lost.
        _appCapabilityWrapper.PermissionStatusChanged += OnPermissionStatusChanged;

        HasPermission = _appCapabilityWrapper.Granted;
    }

    private void OnPermissionStatusChanged(object? sender, EventArgs e)
    {
        // The event may arrive off the UI thread, so the property update is queued rather than
        // applied here. Granted is read when the queued callback runs, not when the event fired.
        // The bool returned by TryEnqueue is ignored, so if queuing fails HasPermission keeps its
        // previous value.
        _dispatcher.TryEnqueue(() =>
        {
            HasPermission = _appCapabilityWrapper.Granted;
        });

        // This is raised synchronously, before the queued update above has run, so handlers
        // reading HasPermission may still see the previous value.
        PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Asks the OS for microphone access, opening Windows Settings if the capability
    /// is denied so the user has somewhere to grant the permission manually.
    /// </summary>
    [RelayCommand]
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1202:Elements should be ordered by access", Justification = "Follow CommunityToolkit's standard ordering.")]
    internal async Task RequestPermission()
    {
        await _appCapabilityWrapper.RequestAccessOrOpenSettingsAsync();
    }

    /// <summary>
    /// Re-checks the microphone permission and re-issues the request flow if the
    /// permission is not set for the application. No-op when it already is.
    /// </summary>
    internal async Task RequestPermissionIfRequired()
    {
        // The request flow runs only when no application-specific permission is set, independent
        // of the current Granted snapshot.
        if (!await _appCapabilityWrapper.GetApplicationSpecificPermissionSetAsync())
        {
            await _appCapabilityWrapper.RequestAccessOrOpenSettingsAsync();
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // This only detaches the handler. An update already queued on the dispatcher can still set
        // HasPermission after disposal.
        _appCapabilityWrapper.PermissionStatusChanged -= OnPermissionStatusChanged;
    }
}
