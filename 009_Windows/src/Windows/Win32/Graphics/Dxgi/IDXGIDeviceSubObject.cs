/*
 * Exposes a DXGI object that belongs to a device. It redeclares the four base object methods in
 * order, then adds GetDevice.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Dxgi;
[ComImport]
[Guid("3D3E0379-F9DE-4D58-BB6C-18D62992F1A6")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDXGIDeviceSubObject : IDXGIObject
{
    new void SetPrivateData(Guid* Name, uint DataSize, void* pData);
    new void SetPrivateDataInterface(Guid* Name, [Optional][MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
    new void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);
    new void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppParent);
    /// <summary>
    /// riid chooses which interface of the device is returned. A failing HRESULT throws, because
    /// this method lacks PreserveSig.
    /// </summary>
    void GetDevice(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppDevice);
}
