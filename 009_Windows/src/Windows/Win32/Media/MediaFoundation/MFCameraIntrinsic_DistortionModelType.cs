/*
 * Selects the distortion model: 0 for the 6KT layout and 1 for the ArcTan layout.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFCameraIntrinsic_DistortionModelType : int
{
	MFCameraIntrinsic_DistortionModelType_6KT = 0,
	MFCameraIntrinsic_DistortionModelType_ArcTan = 1,
}
