using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains destination information that is needed by VPBlt devices and software DXVA video processors.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_DestData : int
{
    /// <summary>
    /// The repeat-first-field flag is set.
    /// </summary>
    DXVA2_DestData_RFF = 1,

    /// <summary>
    /// The top-field-first flag is set.
    /// </summary>
    DXVA2_DestData_TFF = 2,

    /// <summary>
    /// The repeat-first-field and top-field-first flags are present.
    /// </summary>
    DXVA2_DestData_RFF_TFF_Present = 4,

    /// <summary>
    /// The destination type mask. 
    /// </summary>
    DXVA2_DestData_Mask = 0xffff
}
