using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obvoto.WaveCast.Services;

/// <summary>
/// Tracks one capability key and raises PermissionChanged on the dispatcher only when the granted
/// value actually changes.
/// </summary>
public class PermissionService : IDisposable
{
    #region Fields and properties

    private readonly IAppCapabilityWrapper _capabilityWrapper;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    /// <summary>
    /// Gets the current granted state for this permission.
    /// </summary>
    public bool Granted { get; private set; }

    public bool SystemWidePermissionGranted => _capabilityWrapper.SystemWidePermissionGranted;
    public bool ApplicationWidePermissionGranted => _capabilityWrapper.ApplicationWidePermissionGranted;
    public bool ApplicationSpecificPermissionGranted => _capabilityWrapper.ApplicationSpecificPermissionGranted;

    /// <summary>
    /// Gets the normalized permission key (lowercase) this instance observes.
    /// </summary>
    public string PermissionKey { get; }

    /// <summary>
    /// Flag used to block new callbacks from permission changes when already processing a change.
    /// </summary>
    private bool _suppressPermissionCallback;

    #endregion

    #region Construction and destruction
    /// <summary>
    /// Initializes a new instance of the <see cref="PermissionService"/> class and immediately queries the current state.
    /// </summary>
    /// <param name="permissionKey">Permission capability key (case-insensitive).</param>
    /// <param name="capabilityFactory">Factory used to create an <see cref="IAppCapabilityWrapper"/>.</param>
    /// <param name="dispatcherQueue">Target UI dispatcher queue for event marshaling.</param>
    public PermissionService(string permissionKey, IAppCapabilityWrapperFactory capabilityFactory, IDispatcherQueueWrapper dispatcherQueue)
    {
        ArgumentNullException.ThrowIfNull(capabilityFactory);
        ArgumentException.ThrowIfNullOrWhiteSpace(permissionKey);
        // The key is lowercased here so the switch in RequestAsync can match it against lowercase
        // literals.
        PermissionKey = permissionKey.ToLowerInvariant();
        _capabilityWrapper = capabilityFactory.Create(PermissionKey);
        _capabilityWrapper.PermissionStatusChanged += OnPermissionChanged;
        // Granted is seeded from the wrapper now, so the first change callback compares against
        // the real starting state.
        Granted = _capabilityWrapper.Granted;
        _dispatcherQueue = dispatcherQueue;
    }

    /// <summary>
    /// Event invoked when the granted state changes.
    /// </summary>
    public event EventHandler? PermissionChanged;
    #endregion

    #region Public methods
    public void OnPermissionChanged(object? sender, EventArgs args)
    {
        // While RequestAsync runs, system callbacks are dropped; RequestAsync compares and raises
        // the event itself afterwards.
        if (_suppressPermissionCallback) return;

        // The check runs on the dispatcher, so Granted is read and written and PermissionChanged
        // is raised on that queue's thread.
        _dispatcherQueue.TryEnqueue(() =>
        {
            var newVal = _capabilityWrapper.Granted;
            // Repeated callbacks with no real change are ignored, which keeps listeners from
            // restarting the backend for nothing.
            if (newVal == Granted) return;

            Granted = newVal;
            PermissionChanged?.Invoke(this, EventArgs.Empty);
        });
    }
    /// <summary>
    /// Manually requests permission for the selected capability key. Should be called before init as not granting permission will cause all startup to fail
    /// This method does not forward the capability callback. It returns to the caller with a response.
    /// </summary>
    /// <returns>
    /// Tasks true if permissions are granted. False if any exception has occured, or missing permissions. Exceptions are logged
    /// </returns>
    public async Task<bool> RequestAsync()
    {
        //Ignore the request as we already have the permission
        if (_capabilityWrapper.ApplicationSpecificPermissionSet)
            return Granted;

        //Supress permission callback since this is a manual check that was initiated by us
        _suppressPermissionCallback = true;

        // Any failure during the prompt returns false without changing Granted, and the finally
        // block still clears the suppression flag.
        try
        {
            switch (PermissionKey)
            {
                // Initializing a short-lived audio-only capture is what makes Windows show the
                // microphone consent prompt; the capture object is discarded right away.
                case "microphone":
                    var settings = new Windows.Media.Capture.MediaCaptureInitializationSettings()
                    {
                        StreamingCaptureMode = Windows.Media.Capture.StreamingCaptureMode.Audio,
                        MediaCategory = Windows.Media.Capture.MediaCategory.Other
                    };
                    var tempMic = new Windows.Media.Capture.MediaCapture();
                    await tempMic.InitializeAsync(settings);
                    tempMic.Dispose();
                    break;
                case "location":
                    // The result is not used here; the granted state is read back from the wrapper
                    // afterwards.
                    await Windows.Devices.Geolocation.Geolocator.RequestAccessAsync();
                    break;
                default:
                    // An unknown key triggers no prompt, and the method simply re-reads the
                    // current state.
                    break;
            }

            // Runs on the caller's thread, unlike the dispatcher path in OnPermissionChanged.
            var newVal = _capabilityWrapper.Granted;
            if (newVal != Granted)
            {
                Granted = newVal;
                PermissionChanged?.Invoke(this, EventArgs.Empty);
            }

            _suppressPermissionCallback = false;
            return Granted;
        }
        catch (Exception ex)
        {
            Logger.LogWarning($"Error occured in requesting permission for {PermissionKey}: {ex}", nameof(RequestAsync));
            return false;
        }
        finally
        {
            _suppressPermissionCallback = false;
        }
    }
    public void Dispose()
    {
        _capabilityWrapper.PermissionStatusChanged -= OnPermissionChanged;
    }

    #endregion
}
