/*
 * Exception for a failed input channel creation. The parameterless constructor supplies a default
 * message; the others pass the message, inner exception and help link to WaveLinkException, which
 * stores the help link in HelpLink.
 */
namespace Obvoto.WaveLink.DataTypes.Exceptions.MixingTableExceptions;

internal class InputChannelCreationFailedException : WaveLinkException
{
    public InputChannelCreationFailedException() : base("Creation of Input Channel Failed")
    {
    }

    public InputChannelCreationFailedException(string message)
        : base(message)
    {
    }

    public InputChannelCreationFailedException(string message, Exception inner)
        : base(message, inner)
    {
    }

    public InputChannelCreationFailedException(string message, Exception inner, string helpLink)
        : base(message, inner, helpLink)
    {
    }
}
