/*
 * Bit flags with Open as 0, so HasFlag(MFCameraOcclusionState_Open) is true for every value, and 1
 * | 2 = 3 sets both occlusion bits.
 */
using System;

namespace Windows.Win32.Media.MediaFoundation;

[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFCameraOcclusionState : int
{
    MFCameraOcclusionState_Open = 0,
    MFCameraOcclusionState_OccludedByLid = 1,
    MFCameraOcclusionState_OccludedByCameraHardware = 2,
}
