/*
 * Thrown when no audio device is found, with a fixed message.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioInputExceptions;

internal class NoAudioDeviceFoundException : EWLAppLogicException
{
    public NoAudioDeviceFoundException() : base("No audio device found.")
    {
    }
}
