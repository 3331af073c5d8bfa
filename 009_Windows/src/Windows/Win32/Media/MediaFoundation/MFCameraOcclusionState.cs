/*
 * A flags enum where Open is 0, meaning no bits are set. The lid bit (1) and the camera-hardware
 * bit (2) can combine to 3.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Win32.Media.MediaFoundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFCameraOcclusionState : int
{
	MFCameraOcclusionState_Open = 0,
	MFCameraOcclusionState_OccludedByLid = 1,
	MFCameraOcclusionState_OccludedByCameraHardware = 2,
}
