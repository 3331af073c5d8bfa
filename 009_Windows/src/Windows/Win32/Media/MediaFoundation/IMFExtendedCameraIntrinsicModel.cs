/*
 * Reads and writes a camera intrinsic model and reads the distortion model type. All three methods
 * take raw pointers, so the caller provides the struct storage: GetModel fills it, SetModel reads
 * from it, and the storage must stay fixed during the call.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("5C595E64-4630-4231-855A-12842F733245")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFExtendedCameraIntrinsicModel
{
    unsafe void GetModel(global::Windows.Win32.Media.MediaFoundation.MFExtendedCameraIntrinsic_IntrinsicModel* pIntrinsicModel);

    unsafe void SetModel(global::Windows.Win32.Media.MediaFoundation.MFExtendedCameraIntrinsic_IntrinsicModel* pIntrinsicModel);

    unsafe void GetDistortionModelType(global::Windows.Win32.Media.MediaFoundation.MFCameraIntrinsic_DistortionModelType* pDistortionModelType);
}
