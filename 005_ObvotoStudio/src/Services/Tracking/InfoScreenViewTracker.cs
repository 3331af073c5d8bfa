/*
 * Reports which info screen the active device controller shows, as usage-view events. It follows
 * the registry's active controller and moves its Status subscription whenever that controller
 * changes. One lock guards all state, because the registry, the controller and callers may signal
 * on different threads. Nothing is reported for a controller until SetPermissionScreen has been
 * called for it. After that, each Status change or permission report recomputes the screen in
 * UpdateLocked, which sends an event only when the screen differs from the last one sent.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.InfoScreens;

namespace Obvoto.Studio.Services.Tracking;

internal sealed class InfoScreenViewTracker : IInfoScreenViewTracker, IDisposable
{
    public const string ScreenNamePrefix = "Info Screen: ";

    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    private readonly IEventTrackerService _eventTracker;
    private readonly Lock _lock = new();

    private AudioVideoControllerViewModel? _controller;
    private bool _hasPermissionScreenReport;
    private InfoScreen? _permissionScreen;
    private InfoScreen? _lastTrackedScreen;

    public InfoScreenViewTracker(
        IDeviceSessionRegistry deviceSessionRegistry,
        IEventTrackerService eventTracker)
    {
        _deviceSessionRegistry = deviceSessionRegistry;
        _eventTracker = eventTracker;
        _deviceSessionRegistry.PropertyChanged += OnDeviceSessionRegistryPropertyChanged;
        ObserveController(_deviceSessionRegistry.ActiveController);
    }

    public void SetPermissionScreen(AudioVideoControllerViewModel controller, InfoScreen? permissionScreen)
    {
        using (_lock.EnterScope())
        {
            // Reports from a controller other than the one being observed, such as one that has
            // since been replaced, are dropped.
            if (_controller is null || !ReferenceEquals(controller, _controller))
            {
                return;
            }

            _hasPermissionScreenReport = true;
            _permissionScreen = permissionScreen;
            UpdateLocked();
        }
    }

    public void TrackNoDeviceFound()
    {
        // Sent directly, outside the lock and without the duplicate check.
        Track("NoDeviceFound");
    }

    public void Dispose()
    {
        _deviceSessionRegistry.PropertyChanged -= OnDeviceSessionRegistryPropertyChanged;
        ObserveController(null);
    }

    private void OnDeviceSessionRegistryPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IDeviceSessionRegistry.ActiveController))
        {
            ObserveController(_deviceSessionRegistry.ActiveController);
        }
    }

    private void ObserveController(AudioVideoControllerViewModel? controller)
    {
        using (_lock.EnterScope())
        {
            if (_controller is not null)
            {
                _controller.PropertyChanged -= OnControllerPropertyChanged;
            }

            _controller = controller;
            // Switching controllers clears all screen state, so the new controller must report its
            // permission screen again before anything is tracked.
            _hasPermissionScreenReport = false;
            _permissionScreen = null;
            _lastTrackedScreen = null;

            if (_controller is not null)
            {
                _controller.PropertyChanged += OnControllerPropertyChanged;
            }

            UpdateLocked();
        }
    }

    private void OnControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(AudioVideoControllerViewModel.Status))
        {
            return;
        }

        using (_lock.EnterScope())
        {
            UpdateLocked();
        }
    }

    private void UpdateLocked()
    {
        if (_controller is null || !_hasPermissionScreenReport)
        {
            return;
        }

        // A reported permission screen takes precedence over the screen derived from the
        // controller status.
        InfoScreen? screen = _permissionScreen ?? _controller.Status.GetInfoScreen();
        // Loading is skipped without clearing the last screen, so the sequence A, Loading, A sends
        // one event.
        if (screen == InfoScreen.Loading)
        {
            return;
        }

        if (screen is null)
        {
            // Clearing here lets a screen that goes away and comes back be reported again, so A,
            // none, A sends two events.
            _lastTrackedScreen = null;
            return;
        }

        if (screen == _lastTrackedScreen)
        {
            return;
        }

        _lastTrackedScreen = screen;
        Track(screen.ToString()!);
    }

    private void Track(string screenName)
    {
        using TrackingData eventData = EventDataFactory.UsageViewSelected(ScreenNamePrefix + screenName);
        _eventTracker.TrackEvent(eventData);
    }
}
