/*
 * Pairs a uint width, height and split-frame ID with an embedded four-float camera model, 12 + 16
 * = 28 bytes in total.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFExtendedCameraIntrinsic_IntrinsicModel
{
	public uint Width;

	public uint Height;

	public uint SplitFrameId;

	public MFCameraIntrinsic_CameraModel CameraModel;
}
