/*
 * Declares the base COM interface for creating DXVA2 surfaces; the decoder and processor service
 * interfaces derive from it and repeat its single slot.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FC51A550-D5E7-11D9-AF55-00054E43FF02")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirectXVideoAccelerationService
{
    /// <summary>
    /// DxvaType crosses as a 32-bit unsigned value, and pSharedHandle is a raw pointer that may be
    /// null. On failure an exception is thrown instead of filling ppSurface.
    /// </summary>
    unsafe void CreateSurface(
        uint Width,
        uint Height,
        uint BackBuffers,
        global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format,
        global::Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool,
        uint Usage,
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] DXVA2_VideoRenderTargetType DxvaType,
        out global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface,
        [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.HANDLE* pSharedHandle);
}
