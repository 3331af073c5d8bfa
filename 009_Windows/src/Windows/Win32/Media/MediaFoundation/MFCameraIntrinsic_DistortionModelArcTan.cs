/*
 * Holds five floats for an arctangent distortion model: one radial coefficient, then a distortion
 * center and a tangential pair, each pair as x then y.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCameraIntrinsic_DistortionModelArcTan
{
	public float Radial_k0;

	public float DistortionCenter_x;

	public float DistortionCenter_y;

	public float Tangential_x;

	public float Tangential_y;
}
