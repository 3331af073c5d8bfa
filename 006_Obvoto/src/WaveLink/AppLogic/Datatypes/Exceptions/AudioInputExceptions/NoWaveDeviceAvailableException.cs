using System;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioInputExceptions;

/// <summary>
/// Exception that is thrown when no wave device is available in order to assign the device id to an audio input.
/// </summary>
internal class NoWaveDeviceAvailableException : EWLAppLogicException
{
    /// <inheritdoc />
    public NoWaveDeviceAvailableException() : base("No wave device id available to assign to audio input.") { }
}
