using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains ProcAmp settings. 
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXVA2_ProcAmpValues
{
    /// <summary>
    /// Brightness value, in arbitrary units.
    /// </summary>
    public DXVA2_Fixed32 Brightness;
    public DXVA2_Fixed32 Contrast;
    public DXVA2_Fixed32 Hue;
    public DXVA2_Fixed32 Saturation;
}
