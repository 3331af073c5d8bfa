using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains flags that describe a video sample.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_SampleData : int
{
    /// <summary>
    /// The repeat-first-field flag is set.
    /// </summary>
    DXVA2_SampleData_RFF = 0x0001,

    /// <summary>
    /// The top-field-first flag is set.
    /// </summary>
    DXVA2_SampleData_TFF = 0x0002,

    /// <summary>
    /// The repeat-first-field and top-field-first flags are present.
    /// </summary>
    DXVA2_SampleData_RFF_TFF_Present = 0x0004,
    DXVA2_SampleData_Mask = 0xffff
}
