namespace Obvoto.WaveLink.DataTypes.Exceptions;

/// <summary>
/// Base exception type for wave link specific exceptions.
/// </summary>
public class WaveLinkException : Exception
{
    public WaveLinkException() { }

    public WaveLinkException(string message) : base(message) { }

    public WaveLinkException(string message, Exception inner) : base(message, inner) { }

    /// <summary>
    /// Same as the two-argument form, and also sets HelpLink on the exception.
    /// </summary>
    public WaveLinkException(string message, Exception inner, string helpLink)
        : base(message, inner)
    {
        this.HelpLink = helpLink;
    }
}
