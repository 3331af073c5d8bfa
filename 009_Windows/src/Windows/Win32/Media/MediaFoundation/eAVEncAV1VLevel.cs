/*
 * Generated int enum of levels where each value is four times (major level minus 2) plus the minor
 * digit. For example, Level3_1 is 4*1+1 = 5 and Level6_3 is 4*4+3 = 19.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncAV1VLevel : int
{
    eAVEncAV1VLevel2 = 0,
    eAVEncAV1VLevel2_1 = 1,
    /// <summary>
    /// Values 2 and 3 are skipped here, as are 6, 7, 10 and 11, so casting those integers gives an
    /// unnamed value.
    /// </summary>
    eAVEncAV1VLevel3 = 4,
    eAVEncAV1VLevel3_1 = 5,
    eAVEncAV1VLevel4 = 8,
    eAVEncAV1VLevel4_1 = 9,
    eAVEncAV1VLevel5 = 12,
    eAVEncAV1VLevel5_1 = 13,
    eAVEncAV1VLevel5_2 = 14,
    eAVEncAV1VLevel5_3 = 15,
    eAVEncAV1VLevel6 = 16,
    eAVEncAV1VLevel6_1 = 17,
    eAVEncAV1VLevel6_2 = 18,
    eAVEncAV1VLevel6_3 = 19,
}
