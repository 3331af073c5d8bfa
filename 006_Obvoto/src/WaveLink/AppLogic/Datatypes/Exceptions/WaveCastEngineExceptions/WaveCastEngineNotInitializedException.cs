namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.WaveCastEngineExceptions;

/// <summary>
/// Exception thrown when trying to connect a Mix to a Remote name of the Wave CAST receiver. The connection will fail if
/// the underlying engine is not connected to a Wave Cast session.
/// </summary>
internal class WaveCastEngineNotInitializedException : EWLAppLogicException
{
    /// <inheritdoc />
    public WaveCastEngineNotInitializedException() : base("The Wave Cast engine is not initialized.")
    {
    }
}
