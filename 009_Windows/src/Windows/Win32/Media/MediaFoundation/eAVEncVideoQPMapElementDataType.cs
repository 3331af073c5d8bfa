/*
 * Generated int enum of element types in which the high bit separates the unsigned forms from the
 * signed ones. The low bits give a width index shared by both, so INT8 is 0 and UINT8 is
 * 0x80000000.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncVideoQPMapElementDataType : int
{
    CODEC_API_QP_MAP_INT8 = 0,
    CODEC_API_QP_MAP_INT16 = 1,
    CODEC_API_QP_MAP_INT32 = 2,
    /// <summary>
    /// The hex literal exceeds int's range, so unchecked is needed for the cast. As ints these
    /// three values are negative (0x80000000 is -2147483648), and masking with 0x7FFFFFFF yields 0,
    /// 1 or 2.
    /// </summary>
    CODEC_API_QP_MAP_UINT8 = unchecked((int)0x80000000),
    CODEC_API_QP_MAP_UINT16 = unchecked((int)0x80000001),
    CODEC_API_QP_MAP_UINT32 = unchecked((int)0x80000002),
}
