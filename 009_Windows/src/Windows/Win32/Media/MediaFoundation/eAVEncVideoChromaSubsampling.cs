/*
 * Generated int enum whose nonzero members are single bits, declared from high to low as 8, 4, 2
 * and 1. The enum has no Flags attribute, so an OR such as 6 has no name and ToString prints it as
 * a number.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncVideoChromaSubsampling : int
{
    eAVEncVideoChromaSubsamplingFormat_SameAsSource = 0,
    eAVEncVideoChromaSubsamplingFormat_ProgressiveChroma = 8,
    eAVEncVideoChromaSubsamplingFormat_Horizontally_Cosited = 4,
    eAVEncVideoChromaSubsamplingFormat_Vertically_Cosited = 2,
    eAVEncVideoChromaSubsamplingFormat_Vertically_AlignedChromaPlanes = 1,
}
