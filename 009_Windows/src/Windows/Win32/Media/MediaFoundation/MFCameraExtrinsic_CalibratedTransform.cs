/*
 * Places a calibrated camera by a calibration GUID, an MF_FLOAT3 position and an MF_QUATERNION
 * orientation, in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCameraExtrinsic_CalibratedTransform
{
	public Guid CalibrationId;

	public MF_FLOAT3 Position;

	public MF_QUATERNION Orientation;
}
