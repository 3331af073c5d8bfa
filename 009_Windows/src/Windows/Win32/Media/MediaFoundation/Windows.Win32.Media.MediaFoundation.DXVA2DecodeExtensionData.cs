using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains the input and output buffers for a DXVA2_Decode_Extension_Function execution command.
/// </summary>
[StructLayout(LayoutKind.Sequential),
 GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXVA2_DecodeExtensionData
{
    /// <summary>
    /// Type: UINT
    /// Contains an implementation-defined function code. This parameter
    /// allows Microsoft DirectX Video Acceleration (DXVA) to support
    /// several different decoding extensions.
    /// </summary>
    public uint Function;

    /// <summary>
    /// Type: void*
    /// Input buffer for the function. Can be NULL.
    /// </summary>
    public unsafe void* pPrivateInputData;

    /// <summary>
    /// Type: UINT
    /// Size of the pPrivateInputData buffer, in bytes. Can be zero.
    /// </summary>
    public uint PrivateInputDataSize;

    /// <summary>
    /// Type: void*
    /// Output buffer for the function. Can be NULL.
    /// </summary>
    public unsafe void* pPrivateOutputData;

    /// <summary>
    /// Type: UINT
    /// Size of the pPrivateOutputData buffer, in bytes. Can be zero.
    /// </summary>
    public uint PrivateOutputDataSize;
}
