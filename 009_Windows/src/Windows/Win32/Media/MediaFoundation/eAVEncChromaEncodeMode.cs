/*
 * Generated int enum of three chroma encode modes. 420 is 0, so an unset value reads as 420, and
 * 444_v2 is a separate value, 2.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncChromaEncodeMode : int
{
    eAVEncChromaEncodeMode_420 = 0,
    eAVEncChromaEncodeMode_444 = 1,
    eAVEncChromaEncodeMode_444_v2 = 2,
}
