/*
 * Plain Exception subclass offering the three standard constructors, so callers can catch this
 * failure apart from others.
 */
namespace Obvoto.Prompter.Datatypes.Exceptions;

internal class DisplayAreaNotAvailableException : Exception
{
    public DisplayAreaNotAvailableException() { }

    public DisplayAreaNotAvailableException(string message) : base(message) { }

    public DisplayAreaNotAvailableException(string message, Exception? innerException) : base(message, innerException) { }
}
