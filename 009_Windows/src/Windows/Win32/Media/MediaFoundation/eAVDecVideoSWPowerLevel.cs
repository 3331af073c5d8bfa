/*
 * Generated int enum whose three named levels sit at 0, 50 and 100. Integers between them have no
 * name, and an unset value reads as BatteryLife.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVDecVideoSWPowerLevel : int
{
    eAVDecVideoSWPowerLevel_BatteryLife = 0,
    eAVDecVideoSWPowerLevel_Balanced = 50,
    eAVDecVideoSWPowerLevel_VideoQuality = 100,
}
