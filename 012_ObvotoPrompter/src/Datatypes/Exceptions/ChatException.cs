namespace Obvoto.Prompter.Datatypes.Exceptions;

/// <summary>
/// Base exception class for chat-related errors.
/// </summary>
internal class ChatException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChatException"/> class.
    /// </summary>
    public ChatException() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatException"/> class with a specified error message.
    /// </summary>
    public ChatException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatException"/> class with a specified error message and inner exception.
    /// </summary>
    public ChatException(string message, Exception innerException) : base(message, innerException) { }
}
