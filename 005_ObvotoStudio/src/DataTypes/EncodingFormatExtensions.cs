/*
 * Maps each EncodingFormat to its Media Foundation video subtype GUID; any other value throws
 * NotImplementedException.
 */
using Windows.Win32;

namespace Obvoto.Studio.DataTypes;

public static class EncodingFormatExtensions
{
    public static Guid GetMFVideoFormat(this EncodingFormat encodingFormat) => encodingFormat switch
    {
        EncodingFormat.H264 => PInvoke.MFVideoFormat_H264,
        EncodingFormat.HEVC => PInvoke.MFVideoFormat_HEVC,
        EncodingFormat.AV1 => PInvoke.MFVideoFormat_AV1,
        _ => throw new NotImplementedException()
    };
}
