using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Registry of active audio/video device sessions.
/// Tracks all active controllers and notifies when recording state changes.
/// </summary>
internal sealed partial class DeviceSessionRegistry : ObservableObject, IDeviceSessionRegistry
{
    /// <summary>
    /// Changing the active controller also raises Status and IsModifyingSettingsAllowed, because
    /// both are read from it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IAudioVideoState.Status))]
    [NotifyPropertyChangedFor(nameof(IAudioVideoState.IsModifyingSettingsAllowed))]
    public partial AudioVideoControllerViewModel? ActiveController { get; set; }

    /// <summary>
    /// Snapshot of all registered sessions.
    /// </summary>
    public IReadOnlyCollection<AudioVideoControllerViewModel> Sessions
    {
        get
        {
            using var _ = _lock.EnterScope();
            // Returns a copy, so callers can enumerate it without the lock, and later
            // registrations do not change it.
            return [.. _controllers];
        }
    }

    /// <summary>
    /// Whether any registered session is actively recording.
    /// </summary>
    public bool IsAnyRecording
    {
        get
        {
            using var _ = _lock.EnterScope();
            return _controllers.Any(c => c.IsRecording);
        }
    }

    /// <summary>
    /// Whether any registered session other than the specified one is actively recording.
    /// </summary>
    public bool IsAnyOtherRecording(AudioVideoControllerViewModel controller)
    {
        using var _ = _lock.EnterScope();
        return _controllers.Any(c => c != controller && c.IsRecording);
    }

    /// <summary>
    /// Counts open recordings for all registered controllers.
    /// </summary>
    public void CountOpenActivity()
    {
        // Iterates the snapshot, so CountOpenRecording runs outside the lock, and a session
        // registered during the loop is not counted.
        foreach (var controller in Sessions)
        {
            controller.CountOpenRecording();
        }
    }

    #region IAudioVideoState Delegation

    /// <summary>
    /// Current audio/video status. Delegates to the active controller.
    /// </summary>
    public AudioVideoStatus Status => ActiveController?.Status ?? AudioVideoStatus.Loading;

    /// <summary>
    /// Whether settings modification is allowed. Delegates to the active controller.
    /// </summary>
    public bool IsModifyingSettingsAllowed => ActiveController?.IsModifyingSettingsAllowed ?? false;

    /// <summary>
    /// Sets the active controller.
    /// </summary>
    public void SetActiveController(AudioVideoControllerViewModel controller)
    {
        // The controller need not be registered, but its own Status changes are forwarded only if
        // RegisterSession attached the handler.
        ActiveController = controller;
    }

    #endregion

    /// <summary>
    /// Registers a controller for tracking.
    /// </summary>
    public void RegisterSession(AudioVideoControllerViewModel controller)
    {
        bool sessionChanged;
        using (_lock.EnterScope())
        {
            // Add returns false for a duplicate, so a second registration attaches no second
            // handler and raises no notification.
            sessionChanged = _controllers.Add(controller);
            if (sessionChanged)
            {
                controller.PropertyChanged += OnControllerPropertyChanged;
            }
        }

        // Notify outside the lock so subscribers do not run user code while holding it.
        if (sessionChanged)
        {
            OnPropertyChanged(nameof(Sessions));
        }
    }

    /// <summary>
    /// Unregisters a controller and clears active state if it matches.
    /// </summary>
    public void UnregisterSession(AudioVideoControllerViewModel controller)
    {
        bool sessionChanged;
        using (_lock.EnterScope())
        {
            // Remove returns false for an unknown controller, so nothing is detached and no
            // notification is raised.
            sessionChanged = _controllers.Remove(controller);
            if (sessionChanged)
            {
                controller.PropertyChanged -= OnControllerPropertyChanged;
            }

            if (ActiveController == controller)
            {
                // This runs even if the controller was never registered; Status then falls back to
                // Loading and IsModifyingSettingsAllowed to false.
                ActiveController = null;
            }
        }

        // Notify outside the lock so subscribers do not run user code while holding it.
        if (sessionChanged)
        {
            OnPropertyChanged(nameof(Sessions));
        }
    }

    private void OnControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Every registered controller reaches this, active or not, and it runs without the lock.
        if (e.PropertyName == nameof(AudioVideoControllerViewModel.IsRecording))
        {
            OnPropertyChanged(nameof(IsAnyRecording));
        }

        // Forward the active controller's relevant state changes through the registry interface.
        if (sender == ActiveController)
        {
            if (e.PropertyName == nameof(AudioVideoControllerViewModel.Status))
            {
                OnPropertyChanged(nameof(Status));
            }
            else if (e.PropertyName == nameof(AudioVideoControllerViewModel.IsModifyingSettingsAllowed))
            {
                OnPropertyChanged(nameof(IsModifyingSettingsAllowed));
            }
        }
    }

    /// <summary>
    /// Guards _controllers; every read and write of the set takes it.
    /// </summary>
    private readonly Lock _lock = new();
    private readonly HashSet<AudioVideoControllerViewModel> _controllers = [];
}
