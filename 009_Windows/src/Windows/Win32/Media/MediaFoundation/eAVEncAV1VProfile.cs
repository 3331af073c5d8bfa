/*
 * Generated int enum of profiles numbered 0 to 12 with no gaps. unknown is 0, so an unset value
 * reads as unknown. The numbering follows declaration order, not the digits inside each name.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncAV1VProfile : int
{
    eAVEncAV1VProfile_unknown = 0,
    eAVEncAV1VProfile_Main_420_8 = 1,
    eAVEncAV1VProfile_Main_420_10 = 2,
    eAVEncAV1VProfile_Main_400_8 = 3,
    eAVEncAV1VProfile_Main_400_10 = 4,
    eAVEncAV1VProfile_High_444_8 = 5,
    eAVEncAV1VProfile_High_444_10 = 6,
    eAVEncAV1VProfile_Professional_420_12 = 7,
    eAVEncAV1VProfile_Professional_400_12 = 8,
    eAVEncAV1VProfile_Professional_444_12 = 9,
    eAVEncAV1VProfile_Professional_422_8 = 10,
    eAVEncAV1VProfile_Professional_422_10 = 11,
    eAVEncAV1VProfile_Professional_422_12 = 12,
}
