/*
 * Drives a recording indicator through visual states: changing IsRecording moves the control to
 * the "IsRecording" or "IsNotRecording" state, with transitions.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Effects;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI;
using Microsoft.UI.Composition;

namespace Obvoto.Studio.Ui;

public sealed partial class RecordingIndicatorDot : UserControl
{
    private bool _isRecording;

    /// <summary>
    /// Gets a value indicating whether something is currently recording.
    /// </summary>
    public bool IsRecording
    {
        get => _isRecording;
        set
        {
            // Assigning the current value again does nothing, so the state transition is not
            // replayed.
            if (_isRecording != value)
            {
                // The field is updated first because the next line reads IsRecording to pick the
                // state.
                _isRecording = value;
                VisualStateManager.GoToState(this, IsRecording ? "IsRecording" : "IsNotRecording", useTransitions: true);
            }
        }
    }
}
