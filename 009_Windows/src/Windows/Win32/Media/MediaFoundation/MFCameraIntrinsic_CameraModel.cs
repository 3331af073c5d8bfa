/*
 * Holds four floats for a camera model: focal length and principal point, each split into x and y
 * fields in declared order.
 */
using System.Runtime.InteropServices;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCameraIntrinsic_CameraModel
{
	public float FocalLength_x;

	public float FocalLength_y;

	public float PrincipalPoint_x;

	public float PrincipalPoint_y;
}
