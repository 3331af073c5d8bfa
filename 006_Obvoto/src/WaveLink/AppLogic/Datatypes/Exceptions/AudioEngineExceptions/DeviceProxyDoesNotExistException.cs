/*
 * Thrown when the audio engine has no device proxy for the requested device.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioEngineExceptions;

internal class DeviceProxyDoesNotExistException : EWLAppLogicException
{
    public DeviceProxyDoesNotExistException() : base("The specified device proxy does not exist in the audio engine.")
    {
    }
}
