/*
 * Declares a decoder heap interface that adds GetProtectedResourceSession after every
 * ID3D12VideoDecoderHeap slot, in the same way that ID3D12VideoDecoder1 extends the decoder.
 * Casting a heap object to it queries by the Guid and throws InvalidCastException when the object
 * does not offer the interface.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("DA1D98C5-539F-41B2-BF6B-1198A03B6D26")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecoderHeap1 : Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoderHeap, Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    /// <summary>
    /// This slot must stay directly before GetProtectedResourceSession to keep the native vtable
    /// order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* GetDesc_StructReturn(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* __retVal);

    /// <summary>
    /// The out value is a raw pointer rather than a wrapper. A failing HRESULT throws, and the
    /// caller must release the reference the pointer holds.
    /// </summary>
    unsafe void GetProtectedResourceSession(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppProtectedSession);
}
