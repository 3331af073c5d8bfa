/*
 * Two int values, BaseView 0 and Stereo 1; an unset field reads as BaseView.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF3DVideoOutputType : int
{
    MF3DVideoOutputType_BaseView = 0,
    MF3DVideoOutputType_Stereo = 1,
}
