/*
 * Exposes a Direct3D 9 volume texture. COM calls go through a table of methods in declaration
 * order, so the resource and base texture methods are declared again here, in that order, before
 * the texture's own level methods. Volumes, descriptions and locks are reached by mip level index.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Direct3D9;
[ComImport]
[Guid("2518526C-E789-4111-A7B9-47EF328D13E6")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDirect3DVolumeTexture9 : IDirect3DBaseTexture9, IDirect3DResource9
{
    void GetDevice(out IDirect3DDevice9? ppDevice);
    void SetPrivateData(Guid* refguid, void* pData, uint SizeOfData, uint Flags);
    void GetPrivateData(Guid* refguid, void* pData, ref uint pSizeOfData);
    void FreePrivateData(Guid* refguid);
    /// <summary>
    /// With PreserveSig the native return value comes back as is. SetPriority and SetLOD return a
    /// uint rather than an HRESULT, so nothing is thrown.
    /// </summary>
    [PreserveSig]
    uint SetPriority(uint PriorityNew);
    [PreserveSig]
    uint GetPriority();
    [PreserveSig]
    void PreLoad();
    [PreserveSig]
    D3DRESOURCETYPE GetType();
    [PreserveSig]
    uint SetLOD(uint LODNew);
    [PreserveSig]
    uint GetLOD();
    [PreserveSig]
    uint GetLevelCount();
    void SetAutoGenFilterType(D3DTEXTUREFILTERTYPE FilterType);
    [PreserveSig]
    D3DTEXTUREFILTERTYPE GetAutoGenFilterType();
    [PreserveSig]
    void GenerateMipSubLevels();
    void GetLevelDesc(uint Level, D3DVOLUME_DESC* pDesc);
    void GetVolumeLevel(uint Level, out IDirect3DVolume9? ppVolumeLevel);
    /// <summary>
    /// Level picks the mip level to lock, and LockBox must be paired with UnlockBox on that same
    /// level.
    /// </summary>
    void LockBox(uint Level, D3DLOCKED_BOX* pLockedVolume, D3DBOX* pBox, uint Flags);
    void UnlockBox(uint Level);
    void AddDirtyBox(D3DBOX* pDirtyBox);
}
