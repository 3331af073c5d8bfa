namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.WaveCastEngineExceptions;

/// <summary>
/// Exception thrown when connecting to a WaveCast remote name fails.
/// </summary>
internal class WaveCastConnectionFailedException : EWLAppLogicException
{
    /// <inheritdoc />
    public WaveCastConnectionFailedException(string remoteName) : base($"Wave Cast connection to '{remoteName}' failed.")
    {
    }
}
