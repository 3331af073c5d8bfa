namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioEngineExceptions;

/// <summary>
/// Device could not be found by the device handle.
/// </summary>
internal class DeviceHandleDoesNotExistException : EWLAppLogicException
{
    /// <inheritdoc />
    public DeviceHandleDoesNotExistException() : base("The specified device handle does not exist in the audio engine.") { }
}
