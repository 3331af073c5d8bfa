/*
 * Declares the managed view of a COM video decoder object. It carries the naming and private-data
 * slots from ID3D12Object and GetDevice from ID3D12DeviceChild, then one getter for a
 * D3D12_VIDEO_DECODER_DESC, the struct type that CreateVideoDecoder takes. ID3D12Pageable
 * contributes no slots here, so the getter follows GetDevice directly.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("C59B6BDC-7720-4074-A136-17A156037470")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecoder : Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    /// <summary>
    /// The native method returns the descriptor by value, which the calling convention turns into a
    /// hidden buffer pointer. The caller passes storage in __retVal, and the returned pointer
    /// refers to that filled storage.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* GetDesc_StructReturn(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* __retVal);
}
