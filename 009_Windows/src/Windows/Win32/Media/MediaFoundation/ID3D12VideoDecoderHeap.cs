/*
 * Declares the managed view of a COM decoder heap object. The shared ID3D12Object and
 * ID3D12DeviceChild slots are redeclared with new in vtable order, followed by a single getter for
 * its D3D12_VIDEO_DECODER_HEAP_DESC, the struct type that CreateVideoDecoderHeap takes.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("0946B7C9-EBF6-4047-BB73-8683E27DBB1F")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecoderHeap : Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    /// <summary>
    /// guid is passed as a raw pointer, so the caller supplies a fixed or stack address.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    /// <summary>
    /// The heap descriptor comes back through caller storage: __retVal points to a struct the
    /// caller allocates, and the method returns that same address once it is filled.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* GetDesc_StructReturn(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* __retVal);
}
