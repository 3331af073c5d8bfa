using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.ChannelBoost;

/// <summary>
/// Event args for channel boost state changes.
/// </summary>
public class ChannelBoostChangedEventArgs : EventArgs
{
    /// <summary>
    /// Creates a new instance of ChannelBoostChangedEventArgs.
    /// </summary>
    /// <param name="inputId">The audio input ID that changed.</param>
    public ChannelBoostChangedEventArgs(AudioInputId inputId)
    {
        // Only the input is carried; handlers read the new state through GetBoost.
        InputId = inputId;
    }

    /// <summary>
    /// Gets the audio input ID that changed.
    /// </summary>
    public AudioInputId InputId { get; }
}
