/*
 * Exception that carries the EGAVDSResult code of a failed device-support call, so catch sites can
 * read the code as well as the message.
 */
namespace Obvoto.Studio.Common.Services;

using System;
using Obvoto.EGAVDeviceSupport;

/// <summary>
/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorhandlingbestpractices.asp.
/// </summary>
[Serializable]
public class DeviceSupportException : Exception
{
    public EGAVDSResult Result { get; private set; }

    /// <summary>
    /// With no code given, the result defaults to EGAVDS_ErrUnknown, and the next constructor
    /// builds the message from it.
    /// </summary>
    public DeviceSupportException() : this(EGAVDSResult.EGAVDS_ErrUnknown) { }

    public DeviceSupportException(EGAVDSResult result) : base($"Function return value indicates failure ({result})")
    {
        Result = result;
    }

    public DeviceSupportException(EGAVDSResult result, string message) : base(message)
    {
        Result = result;
    }

    public DeviceSupportException(EGAVDSResult result, string message, Exception inner) : base(message, inner)
    {
        Result = result;
    }
};
