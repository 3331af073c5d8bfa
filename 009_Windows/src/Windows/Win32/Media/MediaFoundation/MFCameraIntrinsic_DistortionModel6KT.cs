/*
 * Widens the distortion layout to six radial floats followed by two tangential floats, eight
 * floats or 32 bytes in all.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCameraIntrinsic_DistortionModel6KT
{
	public float Radial_k1;

	public float Radial_k2;

	public float Radial_k3;

	public float Radial_k4;

	public float Radial_k5;

	public float Radial_k6;

	public float Tangential_p1;

	public float Tangential_p2;
}
