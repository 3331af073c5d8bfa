/*
 * Names three codecs as the fixed integers 0, 1 and 2, which cross the Windows Runtime boundary as
 * those numbers.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoderType>))]
    public enum PassthroughEncoderType
    {
        H264 = 0,
        HEVC = 1,
        AV1 = 2,
    }
}
