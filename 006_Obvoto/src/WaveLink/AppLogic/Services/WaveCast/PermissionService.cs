using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// One Windows capability permission (such as "location", which Wi-Fi scanning needs): whether it
/// is granted, whether Windows can still ask the user, and a prompt on request.
/// </summary>
internal sealed class PermissionService : IDisposable
{
    private readonly IAppCapabilityWrapper _capabilityWrapper;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly string _permissionKey;
    private bool _suppressPermissionCallback;

    public PermissionService(string permissionKey, IAppCapabilityWrapperFactory capabilityFactory, IDispatcherQueueWrapper dispatcherQueue)
    {
        _permissionKey = permissionKey.ToLowerInvariant();
        _capabilityWrapper = capabilityFactory.Create(_permissionKey);
        _capabilityWrapper.PermissionStatusChanged += OnPermissionStatusChanged;
        Granted = _capabilityWrapper.Granted;
        _dispatcherQueue = dispatcherQueue;
    }

    public bool Granted { get; private set; }

    /// <summary>
    /// Windows prompts only while the user has not set this app's permission yet.
    /// </summary>
    public bool CanPrompt => !_capabilityWrapper.ApplicationSpecificPermissionSet;

    public event EventHandler? PermissionChanged;

    /// <summary>
    /// Shows the Windows prompt when it still can; the change it causes is raised once, here
    /// rather than through the capability's own callback.
    /// </summary>
    public async Task<bool> RequestAsync()
    {
        if (!CanPrompt)
        {
            return Granted;
        }

        _suppressPermissionCallback = true;
        try
        {
            if (_permissionKey == "location")
            {
                await Windows.Devices.Geolocation.Geolocator.RequestAccessAsync();
            }

            UpdateGranted();
            return Granted;
        }
        catch (Exception)
        {
            return false;
        }
        finally
        {
            _suppressPermissionCallback = false;
        }
    }

    private void OnPermissionStatusChanged(object? sender, EventArgs e)
    {
        if (_suppressPermissionCallback)
        {
            return;
        }

        _dispatcherQueue.TryEnqueue(UpdateGranted);
    }

    private void UpdateGranted()
    {
        var granted = _capabilityWrapper.Granted;
        if (granted == Granted)
        {
            return;
        }

        Granted = granted;
        PermissionChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        _capabilityWrapper.PermissionStatusChanged -= OnPermissionStatusChanged;
    }
}
