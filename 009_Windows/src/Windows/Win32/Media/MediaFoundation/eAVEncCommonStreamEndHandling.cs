/*
 * Generated int enum of two stream-end behaviours. DiscardPartial is 0, so an unset value reads as
 * DiscardPartial.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncCommonStreamEndHandling : int
{
    eAVEncCommonStreamEndHandling_DiscardPartial = 0,
    eAVEncCommonStreamEndHandling_EnsureComplete = 1,
}
