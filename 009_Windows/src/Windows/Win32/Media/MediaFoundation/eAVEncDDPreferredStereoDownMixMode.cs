/*
 * Generated int enum of two preferred downmix modes. LtRt is 0 here, while in
 * eAVDecDDStereoDownMixMode 0 is Auto and LtRt is 1, so casting between the two by number turns
 * LtRt into LoRo.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncDDPreferredStereoDownMixMode : int
{
    eAVEncDDPreferredStereoDownMixMode_LtRt = 0,
    eAVEncDDPreferredStereoDownMixMode_LoRo = 1,
}
