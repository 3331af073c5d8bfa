/*
 * Thrown when the audio engine is used before it has been initialized.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioEngineExceptions;

internal class EngineNotInitializedException : EWLAppLogicException
{
    public EngineNotInitializedException() : base("The audio engine is not initialized.")
    {
    }
}
