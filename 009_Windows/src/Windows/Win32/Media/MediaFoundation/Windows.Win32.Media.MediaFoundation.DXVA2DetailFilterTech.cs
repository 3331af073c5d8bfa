using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains flags that indicate what optional detail-filtering capabilities a software video processor 
/// or VPBlt device has. 
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_DetailFilterTech : int
{
    /// <summary>
    /// Detail filtering is not supported.
    /// </summary>
    DXVA2_DetailFilterTech_Unsupported = 0,
    DXVA2_DetailFilterTech_Unknown = 1,

    /// <summary>
    /// The detail filter used for edge filtering.    
    /// </summary>
    DXVA2_DetailFilterTech_Edge = 2,

    /// <summary>
    /// The detail filter used for sharpening.
    /// </summary>
    DXVA2_DetailFilterTech_Sharpening = 4,

    /// <summary>
    /// Mask for the detail-filtering technology. 
    /// </summary>
    DXVA2_DetailFilterTech_Mask = 0x00007
}
