/*
 * Generated int enum of four picture types numbered 0 to 3. Key is 0, so an unset value reads as
 * Key.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncAV1PictureType : int
{
    eAVEncAV1PictureType_Key = 0,
    eAVEncAV1PictureType_Intra_Only = 1,
    eAVEncAV1PictureType_Inter = 2,
    eAVEncAV1PictureType_Switch = 3,
}
