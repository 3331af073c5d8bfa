/*
 * Defines three named integers, 0 to 2, that pass across the Windows Runtime boundary. Any other
 * number has no name here.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<global::Obvoto.MFComponents.MediaCapture.VideoEncoderSelectionMode>))]
    public enum VideoEncoderSelectionMode
    {
        PreferredGPU = 0,
        AllHardware = 1,
        All = 2,
    }
}
