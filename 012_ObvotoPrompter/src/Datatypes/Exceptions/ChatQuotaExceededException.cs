namespace Obvoto.Prompter.Datatypes.Exceptions;

/// <summary>
/// Exception thrown when API quota is exceeded.
/// </summary>
internal sealed class ChatQuotaExceededException : ChatException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChatQuotaExceededException"/> class.
    /// </summary>
    public ChatQuotaExceededException() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatQuotaExceededException"/> class with a specified error message.
    /// </summary>
    public ChatQuotaExceededException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChatQuotaExceededException"/> class with a specified error message and inner exception.
    /// </summary>
    public ChatQuotaExceededException(string message, Exception innerException) : base(message, innerException) { }
}
