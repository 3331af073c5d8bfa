/*
 * Holds focal length and principal point as two MF_FLOAT2 values, not as four separate floats.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCameraIntrinsic_PinholeCameraModel
{
	public MF_FLOAT2 FocalLength;

	public MF_FLOAT2 PrincipalPoint;
}
