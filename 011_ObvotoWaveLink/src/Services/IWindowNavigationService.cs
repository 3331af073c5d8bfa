using System;

namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Describes the main navigation state currently requested by the application.
    /// </summary>
    public enum AppNavigationState
    {
        /// <summary>
        /// LoadingOverlay is listed last, after both compact views, and is distinct from the
        /// initial Loading state.
        /// </summary>
        Loading,
        DriverUpdateRequired,
        DriverAndPermissions,
        Main,
        CompactView,
        HorizontalCompactView,
        LoadingOverlay
    }

    /// <summary>
    /// Provides the shared navigation model used by the main app shell and to navigate between the main window and compact view.
    /// </summary>
    public interface IWindowNavigationService
    {
        /// <summary>
        /// Gets the desired main navigation state.
        /// </summary>
        AppNavigationState DesiredState { get; }

        /// <summary>
        /// Gets the parameter attached to the current desired state, when one is available.
        /// </summary>
        object NavigationParameter { get; }

        /// <summary>
        /// Raised after the desired navigation state changes.
        /// </summary>
        event EventHandler DesiredStateChanged;

        /// <summary>
        /// Sets the desired state and optional parameter for a main navigation change.
        /// </summary>
        void SetDesiredState(AppNavigationState state, object parameter = null);

        /// <summary>
        /// Opens the separate compact microphone-focused window, or brings the existing compact window to the foreground.
        /// </summary>
        void OpenOrFocusCompactView();

        /// <summary>
        /// Opens the separate horizontal compact microphone-focused window, or brings the existing horizontal window to the foreground.
        /// </summary>
        void OpenOrFocusHorizontalCompactView();
    }
}
