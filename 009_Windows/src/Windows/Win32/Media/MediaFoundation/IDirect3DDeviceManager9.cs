/*
 * Declares the COM interface that shares one Direct3D 9 device between callers, bound to the
 * native object by the IID in its Guid attribute and by declaration order. The methods must keep
 * their order, because each takes the next vtable slot after IUnknown's. Each method returns void,
 * so a failing HRESULT is raised as an exception rather than returned.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A0CADE0F-06D5-4CF4-A1C7-F3CDD725AA75")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirect3DDeviceManager9
{
    void ResetDevice(
        global::Windows.Win32.Graphics.Direct3D9.IDirect3DDevice9 pDevice,
        uint resetToken);

    /// <summary>
    /// The new handle is written through the raw pointer, so the caller must point it at storage
    /// for one HANDLE.
    /// </summary>
    unsafe void OpenDeviceHandle(global::Windows.Win32.Foundation.HANDLE* phDevice);

    void CloseDeviceHandle(global::Windows.Win32.Foundation.HANDLE hDevice);

    void TestDevice(global::Windows.Win32.Foundation.HANDLE hDevice);

    void LockDevice(
        global::Windows.Win32.Foundation.HANDLE hDevice,
        out global::Windows.Win32.Graphics.Direct3D9.IDirect3DDevice9 ppDevice,
        global::Windows.Win32.Foundation.BOOL fBlock);

    void UnlockDevice(
        global::Windows.Win32.Foundation.HANDLE hDevice,
        global::Windows.Win32.Foundation.BOOL fSaveState);

    /// <summary>
    /// riid is read through its pointer, and the requested interface comes back as an untyped
    /// pointer in ppService.
    /// </summary>
    unsafe void GetVideoService(
        global::Windows.Win32.Foundation.HANDLE hDevice,
        global::System.Guid* riid,
        out void* ppService);
}
