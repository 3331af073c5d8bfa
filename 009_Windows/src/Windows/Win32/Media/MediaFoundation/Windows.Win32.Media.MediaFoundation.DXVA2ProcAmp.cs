using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains flags that indicate what optional ProcAmp capabilities a software video processor or VPBlt device has.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_ProcAmp : int
{
    /// <summary>
    /// No video settings available.
    /// </summary>
    DXVA2_ProcAmp_None = 0,

    /// <summary>
    /// Brightness setting.
    /// </summary>
    DXVA2_ProcAmp_Brightness = 0x0001,
    DXVA2_ProcAmp_Contrast = 0x0002,
    DXVA2_ProcAmp_Hue = 0x0004,
    DXVA2_ProcAmp_Saturation = 0x0008,

    /// <summary>
    /// Mask for all ProcAmp capabilities. 
    /// </summary>
    DXVA2_ProcAmp_Mask = 0x000f
}
