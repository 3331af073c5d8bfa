/*
 * Two values, 6KT 0 and ArcTan 1; an unset field reads as the 6KT model type.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFCameraIntrinsic_DistortionModelType : int
{
    MFCameraIntrinsic_DistortionModelType_6KT = 0,
    MFCameraIntrinsic_DistortionModelType_ArcTan = 1,
}
