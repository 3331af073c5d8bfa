using System;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.MMDeviceExceptions;

/// <summary>
/// Exception thrown when one or more necessary MMDevice properties failed to retrieved/discovered
/// </summary>
internal class DataRetrievalFailedException : EWLAppLogicException
{
    /// <inheritdoc />
    public DataRetrievalFailedException(string endpointId) : base(
        $"Failed to retrieve necessary properties for device with endpoint ID: {endpointId}")
    {
    }
}
