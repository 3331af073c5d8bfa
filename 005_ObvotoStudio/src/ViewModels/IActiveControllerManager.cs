using System.Collections.Generic;
using System.ComponentModel;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Interface for managing active controller state across the application.
/// </summary>
internal interface IActiveControllerManager : INotifyPropertyChanged
{
    /// <summary>
    /// Gets the currently active controller (the one with the most recent activity timestamp, or null if none).
    /// </summary>
    AudioVideoControllerViewModel? ActiveController { get; }

    /// <summary>
    /// Gets all registered controllers.
    /// </summary>
    IReadOnlyCollection<AudioVideoControllerViewModel> AllActiveControllers { get; }

    /// <summary>
    /// Gets whether any controller is currently recording.
    /// </summary>
    bool IsAnyRecording { get; }

    /// <summary>
    /// Sets the specified controller as the active controller.
    /// This overrides the default behavior of automatically selecting the controller with the most recent activity.
    /// </summary>
    /// <param name="controller">The controller to set as active, or null to clear the active controller.</param>
    void SetActiveController(AudioVideoControllerViewModel? controller);

    /// <summary>
    /// Registers a controller with the manager.
    /// </summary>
    /// <param name="controller">The controller to register.</param>
    void RegisterController(AudioVideoControllerViewModel controller);

    /// <summary>
    /// Unregisters a controller from the manager.
    /// </summary>
    /// <param name="controller">The controller to unregister.</param>
    void UnregisterController(AudioVideoControllerViewModel controller);
}
