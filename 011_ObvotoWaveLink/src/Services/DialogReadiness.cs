using Obvoto.BaseClasses.WinUI;

namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Whether a dialog can be shown on a window.
    /// </summary>
    internal enum DialogReadiness
    {
        /// <summary>
        /// Only Ready allows a dialog to be shown; the other values say why it must wait or be
        /// dropped.
        /// </summary>
        Ready = 0,
        DialogOpen = 1,
        NoWindow = 2,
    }

    /// <summary>
    /// Checks whether a dialog can be shown on an owner window.
    /// </summary>
    internal interface IDialogReadinessProbe
    {
        /// <summary>
        /// Returns the dialog readiness of the given owner window.
        /// </summary>
        DialogReadiness Check(IWindowBase owner);
    }
}
