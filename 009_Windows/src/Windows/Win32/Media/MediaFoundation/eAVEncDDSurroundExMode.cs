/*
 * Generated int enum with a three-way answer: NotIndicated is 0, No is 1 and Yes is 2. An unset
 * value therefore reads as NotIndicated rather than No.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncDDSurroundExMode : int
{
    eAVEncDDSurroundExMode_NotIndicated = 0,
    eAVEncDDSurroundExMode_No = 1,
    eAVEncDDSurroundExMode_Yes = 2,
}
