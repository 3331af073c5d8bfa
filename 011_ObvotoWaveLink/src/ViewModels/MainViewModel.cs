/*
 * Composes the main window's child view models, starts each notification bridge and any optional
 * remote-mixer or prompt service once, and turns OBS page events into notification-center entries.
 * OBS changes may arrive on any thread, so every reaction is queued through the dispatcher. An
 * auto-connect failure notifies at most once per instance, and a later successful connection
 * closes that notification. Dispose removes the two OBS subscriptions.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Update;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.Obs;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels;

internal sealed class MainViewModel :
    IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IEventTrackerService _eventTrackerService;
    private readonly ObsPageViewModel _obsPageViewModel;
    /// <summary>
    /// Set to true on the first auto-connect failure and never reset in this class, so a later
    /// failure in the same instance raises no new notification.
    /// </summary>
    private bool _obsAutoConnectNotifiedThisSession;

    public NavigationViewModel NavigationViewModel { get; init; }

    public MainOutputDeviceViewModel MainOutputDeviceViewModel { get; }

    public NotificationCenterViewModel NotificationCenterViewModel { get; }

    public UpdateViewModel UpdateViewModel { get; }

    public MainViewModel(
        IDispatcherQueueWrapper dispatcher,
        NavigationViewModel navigationViewModel,
        MainOutputDeviceViewModel mainOutputDeviceViewModel,
        IEventTrackerService eventTracker,
        IWaveLinkNotificationBridge waveLinkNotificationBridge,
        IMarketplaceNotificationBridge marketplaceNotificationBridge,
        NotificationCenterViewModel notificationCenterViewModel,
        UpdateViewModel updateViewModel,
        ObsPageViewModel obsPageViewModel,
        IWaveCastNotificationBridge? waveCastNotificationBridge = null,
        Services.WaveCast.IRemoteMixerControlBridge? remoteMixerControlBridge = null,
        Services.WaveCast.IRemoteMixerCommandHandler? remoteMixerCommandHandler = null,
        Services.WaveCast.IWaveCastRoutingConflictPromptService? waveCastRoutingConflictPromptService = null,
        Services.WaveCast.IWaveCastOnboardingPromptService? waveCastOnboardingPromptService = null)
    {
        _dispatcher = dispatcher;
        _obsPageViewModel = obsPageViewModel;
        _eventTrackerService = eventTracker;

        NavigationViewModel = navigationViewModel;
        NotificationCenterViewModel = notificationCenterViewModel;
        UpdateViewModel = updateViewModel;

        // Optional services default to null when not supplied, and the null-conditional calls skip
        // their Build step.
        waveLinkNotificationBridge.Build();
        marketplaceNotificationBridge.Build();
        waveCastNotificationBridge?.Build();
        remoteMixerControlBridge?.Build();
        remoteMixerCommandHandler?.Build();
        waveCastRoutingConflictPromptService?.Build();
        waveCastOnboardingPromptService?.Build();

        MainOutputDeviceViewModel = mainOutputDeviceViewModel;

        // Subscribing before auto-connect starts ensures a failure raised early in that call is
        // still seen.
        _obsPageViewModel.PropertyChanged += OnObsPropertyChanged;
        _obsPageViewModel.AutoBackupFirstActivated += OnObsAutoBackupFirstActivated;

        // The task is discarded, so the constructor returns without waiting for the connection
        // attempt.
        _ = _obsPageViewModel.TryAutoConnectAsync();
    }

    public void Dispose()
    {
        _obsPageViewModel.PropertyChanged -= OnObsPropertyChanged;
        _obsPageViewModel.AutoBackupFirstActivated -= OnObsAutoBackupFirstActivated;
    }

    private void OnObsAutoBackupFirstActivated(object? sender, EventArgs e)
    {
        // The notification center is touched only from dispatcher-queued work.
        _dispatcher.TryEnqueue(() =>
            NotificationCenterViewModel.QueueNotification(
                WaveLinkNotifications.ObsAutoBackupActive,
                NotificationContext.Empty));
    }

    private void OnObsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the change of DisconnectedScreen to AutoConnectFailed counts, and only while the
        // session flag is still false.
        if (e.PropertyName == nameof(ObsPageViewModel.DisconnectedScreen)
            && _obsPageViewModel.DisconnectedScreen == ObsDisconnectedScreen.AutoConnectFailed
            && !_obsAutoConnectNotifiedThisSession)
        {
            // The flag is set before enqueueing, so repeated change events that arrive before the
            // queued work runs cannot queue a second notification.
            _obsAutoConnectNotifiedThisSession = true;
            _dispatcher.TryEnqueue(() =>
                NotificationCenterViewModel.QueueNotification(
                    WaveLinkNotifications.ObsAutoConnectFailed,
                    new NotificationContext
                    {
                        CustomAction = () =>
                        {
                            // The action asks for navigation to the OBS settings page through the
                            // default messenger and finishes synchronously.
                            WeakReferenceMessenger.Default.Send(new EventMessage<StaticPages>(this, StaticPages.ObsSettings));
                            return Task.CompletedTask;
                        }
                    }));
        }
        else if (e.PropertyName == nameof(ObsPageViewModel.ConnectionState)
            && _obsPageViewModel.ConnectionState == ObsConnectionState.Connected)
        {
            // Reaching Connected closes any open auto-connect-failed notifications by name, with
            // CloseSource.System as the source.
            _dispatcher.TryEnqueue(() =>
                NotificationCenterViewModel.CloseNotifications(
                    WaveLinkNotifications.ObsAutoConnectFailed.Name,
                    CloseSource.System));
        }
    }
}
