/*
 * Same shape as the input channel exception, but for output mixes. A default message is used when
 * none is given; otherwise the message, inner exception and help link pass to WaveLinkException.
 */
namespace Obvoto.WaveLink.DataTypes.Exceptions.MixingTableExceptions;

internal class OutputMixCreationFailedException : WaveLinkException
{
    public OutputMixCreationFailedException() : base("Creation of Output Mix Failed") { }

    public OutputMixCreationFailedException(string message)
        : base(message) { }

    public OutputMixCreationFailedException(string message, Exception inner)
        : base(message, inner) { }

    public OutputMixCreationFailedException(string message, Exception inner, string helpLink)
        : base(message, inner, helpLink) { }
}
