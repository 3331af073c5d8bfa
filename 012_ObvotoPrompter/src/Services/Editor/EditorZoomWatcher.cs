using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using static Obvoto.Prompter.Configuration.Settings;

namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// Keeps the editor zoom factor in sync with the persisted setting.
/// </summary>
/// <param name="settings">The settings service.</param>
/// <param name="dispatcherQueueWrapper">Creates the debounce timer used when saving.</param>
internal sealed class EditorZoomWatcher(
    ISettingsService settings,
    IDispatcherQueueWrapper dispatcherQueueWrapper
) : IEditorZoomWatcher
{
    private static readonly TimeSpan _saveDelay = TimeSpan.FromMilliseconds(500);

    private ISettingsService _settings = settings;
    private readonly IDispatcherQueueTimerWrapper _saveTimer = dispatcherQueueWrapper.CreateTimer();
    /// <summary>
    /// The initial value is read as stored, without the 1.0 to 3.0 clamp the setter applies.
    /// </summary>
    private double _zoomFactor = settings.Get<double>(Configuration.Settings.Editor.ZoomFactor);

    /// <inheritdoc/>
    public double ZoomFactor
    {
        get => _zoomFactor;
        set
        {
            // The equality check is against the unclamped value, so repeated out-of-range input
            // still raises the event with the same clamped value.
            if (_zoomFactor == value)
            {
                return;
            }

            _zoomFactor = double.Clamp(value, 1.0, 3.0);
            ZoomFactorChanged?.Invoke(this, _zoomFactor);

            // Each change restarts the 500 ms timer, so only the last value of a burst is saved.
            _saveTimer.Debounce(SaveZoomFactor, _saveDelay);
        }
    }

    /// <inheritdoc/>
    public event EventHandler<double>? ZoomFactorChanged;

    private void SaveZoomFactor()
    {
        // Save only the value with debounce, to reduce the amount of setting change events
        _settings.Set(Configuration.Settings.Editor.ZoomFactor, ZoomFactor);
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // The pending save is stopped and run at once, so a change inside the debounce window is
        // not lost on dispose.
        _saveTimer.Stop();
        SaveZoomFactor();
    }
}
