namespace Obvoto.Prompter.Datatypes.Exceptions;

/// <summary>
/// Exception thrown when chat authentication fails.
/// </summary>
internal sealed class ChatAuthenticationException : ChatException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChatAuthenticationException"/> class.
    /// </summary>
    public ChatAuthenticationException() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatAuthenticationException"/> class with a specified error message.
    /// </summary>
    public ChatAuthenticationException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatAuthenticationException"/> class with a specified error message and inner exception.
    /// </summary>
    public ChatAuthenticationException(string message, Exception innerException) : base(message, innerException) { }
}
