/*
 * Shares one graphics device through handles. OpenDeviceHandle yields a handle, LockDevice and
 * UnlockDevice bracket direct use of the device, GetVideoService fetches a service for a handle,
 * TestDevice checks a handle, and CloseDeviceHandle releases it. ResetDevice installs a device
 * object and requires the reset token.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("EB533D5D-2DB6-40F8-97A9-494692014F07")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDXGIDeviceManager
{
    void CloseDeviceHandle(global::Windows.Win32.Foundation.HANDLE hDevice);

    unsafe void GetVideoService(global::Windows.Win32.Foundation.HANDLE hDevice, global::System.Guid* riid, void** ppService);

    /// <summary>
    /// fBlock chooses whether to wait for the lock. Pair each successful LockDevice with an
    /// UnlockDevice on the same handle.
    /// </summary>
    unsafe void LockDevice(global::Windows.Win32.Foundation.HANDLE hDevice, global::System.Guid* riid, void** ppUnkDevice, global::Windows.Win32.Foundation.BOOL fBlock);

    unsafe void OpenDeviceHandle(global::Windows.Win32.Foundation.HANDLE* phDevice);

    void ResetDevice([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDevice, uint resetToken);

    void TestDevice(global::Windows.Win32.Foundation.HANDLE hDevice);

    void UnlockDevice(global::Windows.Win32.Foundation.HANDLE hDevice, global::Windows.Win32.Foundation.BOOL fSaveState);
}
