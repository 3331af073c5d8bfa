namespace Obvoto.Prompter.Datatypes.Exceptions;

/// <summary>
/// Exception thrown when chat connection fails.
/// </summary>
internal sealed class ChatConnectionException : ChatException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChatConnectionException"/> class.
    /// </summary>
    public ChatConnectionException() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatConnectionException"/> class with a specified error message.
    /// </summary>
    public ChatConnectionException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatConnectionException"/> class with a specified error message and inner exception.
    /// </summary>
    public ChatConnectionException(string message, Exception innerException) : base(message, innerException) { }
}
