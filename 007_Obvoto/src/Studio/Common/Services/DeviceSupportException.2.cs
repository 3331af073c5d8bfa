/*
 * Wraps a failure in an EGAVDSResult code, so handlers can inspect which code caused it. The
 * parameterless form records EGAVDS_ErrUnknown.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Services;

[Serializable]
public class DeviceSupportException : Exception
{
    public EGAVDSResult Result { get; private set; }

    public DeviceSupportException()
        : this(EGAVDSResult.EGAVDS_ErrUnknown)
    {
    }

    /// <summary>
    /// The message embeds the result code's name, so logs show it without extra formatting.
    /// </summary>
    public DeviceSupportException(EGAVDSResult result)
        : base($"Function return value indicates failure ({result})")
    {
        Result = result;
    }

    public DeviceSupportException(EGAVDSResult result, string message)
        : base(message)
    {
        Result = result;
    }

    public DeviceSupportException(EGAVDSResult result, string message, Exception inner)
        : base(message, inner)
    {
        Result = result;
    }
}
