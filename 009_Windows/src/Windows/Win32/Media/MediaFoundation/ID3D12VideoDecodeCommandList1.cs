/*
 * Declares the managed view of a COM command list that records video decode work and extends the
 * earlier decode list with one more decode entry point. The runtime calls through the object's
 * vtable in declaration order, after the three IUnknown slots, so each inherited member is
 * declared again here with new to fill its slot. Reordering, adding or removing a member shifts
 * every later slot, and calls would then reach the wrong native function. Casting a COM object to
 * this type queries for the interface by its Guid and throws InvalidCastException if the object
 * lacks it.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("D52F011B-B56E-453C-A05A-A7F311C8F472")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecodeCommandList1 : ID3D12VideoDecodeCommandList, Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    /// <summary>
    /// This method has no PreserveSig, so the runtime checks the native HRESULT and throws an
    /// exception on failure. pDataSize goes by reference so the native side can write a size back,
    /// and pData may be null.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// DataSize is the number of bytes the native side reads from pData, for example 16 for a
    /// 16-byte blob, so it must not exceed the buffer.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The object is marshaled as an IUnknown pointer, so any COM-visible object can be attached
    /// under the given Guid.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Name must point to a null-terminated UTF-16 string that stays valid for the duration of the
    /// call.
    /// </summary>
    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    /// <summary>
    /// riid selects the interface to return. Under COM rules the returned pointer carries a
    /// reference that the caller must release.
    /// </summary>
    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    /// <summary>
    /// PreserveSig returns the native enum value directly. Without it, the runtime would treat the
    /// native return as an HRESULT and misread the result.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();

    /// <summary>
    /// Close and Reset have no PreserveSig, so a failing HRESULT from either one surfaces as an
    /// exception instead of a return value.
    /// </summary>
    new void Close();

    /// <summary>
    /// Reset takes a managed allocator wrapper, which the marshaler converts to its interface
    /// pointer for the call.
    /// </summary>
    new void Reset(Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);

    /// <summary>
    /// A PreserveSig method with a void return gets nothing back from the native side, so it
    /// reports no failure and throws no exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ClearState();

    /// <summary>
    /// The array is passed as a pointer to its first element, and the native side reads NumBarriers
    /// entries. The count must not exceed the array length, for example 3 with a 3-element array.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);

    /// <summary>
    /// pRegion may be null. Otherwise it must point to a region struct that the caller keeps valid
    /// for the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void DiscardResource(Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);

    /// <summary>
    /// BeginQuery and EndQuery name the same slot through the heap, Type and Index triple.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void BeginQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void EndQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

    /// <summary>
    /// StartIndex and NumQueries select a run of slots; for example, 4 and 2 cover slots 4 and 5.
    /// The results go to pDestinationBuffer at the given offset.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ResolveQueryData(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);

    /// <summary>
    /// pBuffer is optional, so the call may pass null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetPredication([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);

    /// <summary>
    /// Size gives the byte count of pData, and Metadata is passed alongside it unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

    /// <summary>
    /// BeginEvent takes the same Metadata, pData and Size triple as SetMarker, while EndEvent below
    /// takes no arguments.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void EndEvent();

    /// <summary>
    /// Each in parameter passes its argument struct by reference, so the native side receives a
    /// pointer to it and the callee cannot change it through the managed signature.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void DecodeFrame(Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder pDecoder, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS pOutputArguments, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS pInputArguments);

    /// <summary>
    /// Count gives the number of entries read from pParams and, when pModes is not null, from
    /// pModes too; Count 2 reads two of each.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void WriteBufferImmediate(uint Count, Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);

    /// <summary>
    /// DecodeFrame1 takes the ARGUMENTS1 output struct. It is the only member beyond the inherited
    /// ones, so it must stay last to match its vtable position.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void DecodeFrame1(Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder pDecoder, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS1 pOutputArguments, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS pInputArguments);
}
