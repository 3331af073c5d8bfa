/*
 * Holds five distortion coefficients as floats, three radial then two tangential, in the order
 * native memory lays them out.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCameraIntrinsic_DistortionModel
{
	public float Radial_k1;

	public float Radial_k2;

	public float Radial_k3;

	public float Tangential_p1;

	public float Tangential_p2;
}
