/*
 * Exposes a Direct3D 9 vertex shader COM object so callers can get its device and copy out its
 * function bytes.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Direct3D9;
[ComImport]
[Guid("EFC5557E-6265-4613-8A94-43857889EB36")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDirect3DVertexShader9
{
    void GetDevice(out IDirect3DDevice9? ppDevice);
    /// <summary>
    /// pSizeOfData carries the byte size in and out, so the caller can learn the size first and
    /// then pass a buffer that large.
    /// </summary>
    void GetFunction(void* param0, ref uint pSizeOfData);
}
