using System;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;

/// <summary>
/// Exception thrown when Wave Link driver installation is incomplete (device subnodes failed to initialize)
/// </summary>
public class IncompleteDriverInstallationException : Exception
{
    /// <summary>
    /// This one is public, so code outside this assembly can catch it. The default message covers
    /// the startup-timeout case.
    /// </summary>
    public IncompleteDriverInstallationException()
        : base("Wave Link driver installation appears to be incomplete. Not all Wave Software devices could be started within the timeout period.")
    {
    }

    public IncompleteDriverInstallationException(string message)
        : base(message)
    {
    }

    public IncompleteDriverInstallationException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
