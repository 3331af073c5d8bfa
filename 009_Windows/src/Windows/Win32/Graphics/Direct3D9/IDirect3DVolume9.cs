/*
 * Exposes one Direct3D 9 volume (a 3D slice of texture data) for tagging with private data,
 * describing, and CPU access through a lock and unlock pair.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Direct3D9;
[ComImport]
[Guid("24F416E6-1F67-4AA7-B88E-D33F6F3128A1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDirect3DVolume9
{
    void GetDevice(out IDirect3DDevice9? ppDevice);
    void SetPrivateData(Guid* refguid, void* pData, uint SizeOfData, uint Flags);
    void GetPrivateData(Guid* refguid, void* pData, ref uint pSizeOfData);
    void FreePrivateData(Guid* refguid);
    void GetContainer(Guid* riid, void** ppContainer);
    void GetDesc(D3DVOLUME_DESC* pDesc);
    /// <summary>
    /// Calls without PreserveSig turn a failing HRESULT into an exception, so a failed lock throws.
    /// Each successful LockBox must be followed by UnlockBox.
    /// </summary>
    void LockBox(D3DLOCKED_BOX* pLockedVolume, D3DBOX* pBox, uint Flags);
    void UnlockBox();
}
