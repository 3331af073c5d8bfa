using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains parameters for native execution commands.
/// </summary>
[StructLayout(LayoutKind.Sequential),
 GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXVA2_DecodeExecuteParams
{
    /// <summary>
    /// Type: UINT
    /// The number of DXVA2_DecodeBufferDesc structures in the pCompressedBuffers array. 
    /// </summary>
    public uint NumCompBuffers;

    /// <summary>
    /// A pointer to an array of DXVA2_DecodeBufferDesc structures. 
    /// </summary>
    public unsafe DXVA2_DecodeBufferDesc* pCompressedBuffers;

    /// <summary>
    /// Type: DXVA2_DecodeExtensionData* 
    /// A pointer to a DXVA2_DecodeExtensionData structure. 
    /// </summary>
    public unsafe DXVA2_DecodeExtensionData* pExtensionData;
}
