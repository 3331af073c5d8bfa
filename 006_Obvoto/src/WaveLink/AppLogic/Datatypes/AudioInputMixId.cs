namespace Obvoto.WaveLink.AppLogic.Datatypes;

/// <summary>
/// Represents a paring between an audio input and an audio mix.
/// </summary>
public record AudioInputMixId(AudioInputId AudioInputId, AudioMixId AudioMixId)
{
}
