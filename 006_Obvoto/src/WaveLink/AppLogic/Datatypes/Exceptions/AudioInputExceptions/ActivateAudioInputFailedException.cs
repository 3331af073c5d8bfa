using System;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioInputExceptions;

/// <summary>
/// Exception that is thrown when the activation of an audio input failed.
/// </summary>
internal class ActivateAudioInputFailedException : EWLAppLogicException
{
    /// <inheritdoc />
    public ActivateAudioInputFailedException() : base("Failed to activate audio input."){}
}
