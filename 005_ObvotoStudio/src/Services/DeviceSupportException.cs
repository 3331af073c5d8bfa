using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Services;

#region DeviceSupportException

/// <summary>
/// Strongly typed exception for failed EGAVDS operations.
/// </summary>
[Serializable]
public class DeviceSupportException : Exception
{
    /// <summary>
    /// Result returned from the underlying EGAVDS operation
    /// </summary>
    public EGAVDSResult Result { get; private set; }

    /// <summary>
    /// Construct an exception
    /// </summary>
    public DeviceSupportException() : this(EGAVDSResult.UnknownFailure)
    {
    }

    /// <summary>
    /// Construct an Exception with just the result value
    /// </summary>
    public DeviceSupportException(EGAVDSResult result)
        : base($"Function return value indicates failure ({result})") => Result = result;

    /// <summary>
    /// Construct an Exception with result and message
    /// </summary>
    public DeviceSupportException(EGAVDSResult result, string message)
        : base(message) => Result = result;

    /// <summary>
    /// Construct an Exception with result, message, and inner exception
    /// </summary>
    public DeviceSupportException(EGAVDSResult result, string message, Exception inner)
        : base(message, inner) => Result = result;
}
#endregion
