using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains flags that indicate the type of Microsoft DirectX Video Acceleration
/// (DXVA) device described by a DXVA2_VideoProcessorCaps structure.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_VPDev : int
{
    /// <summary>
    /// Capabilities reported by the underlying hardware device.
    /// </summary>
    DXVA2_VPDev_HardwareDevice = 0x0001,

    /// <summary>
    /// Capabilities emulated by means of a DXVA 1.0 video driver acting as if it were DXVA 2.0.
    /// </summary>
    DXVA2_VPDev_EmulatedDXVA1 = 0x0002,
    DXVA2_VPDev_SoftwareDevice = 0x0004,
    DXVA2_VPDev_Mask = 0x0007
}
