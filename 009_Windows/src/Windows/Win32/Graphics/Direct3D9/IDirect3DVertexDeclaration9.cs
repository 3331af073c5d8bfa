/*
 * Exposes a Direct3D 9 vertex declaration COM object so callers can get its device and copy out
 * its vertex element array.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Direct3D9;
[ComImport]
[Guid("DD13C59C-36FA-4098-A8FB-C7ED39DC8546")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDirect3DVertexDeclaration9
{
    void GetDevice(out IDirect3DDevice9? ppDevice);
    /// <summary>
    /// pNumElements goes in as the buffer's capacity and comes back as the element count, so
    /// pElement must point to at least that many structs.
    /// </summary>
    void GetDeclaration(D3DVERTEXELEMENT9* pElement, ref uint pNumElements);
}
