/*
 * Declares the managed view of a COM decode command list that adds one member, Barrier, after all
 * slots of ID3D12VideoDecodeCommandList2. Every inherited member from ID3D12Object through the
 * second decode list is declared again with new in native vtable order, because the runtime
 * dispatches by slot index. Barrier has no new because it hides nothing, and it must remain the
 * final member. Code that needs only the older calls can keep using a base interface, but calling
 * Barrier requires a successful cast to this one.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("2AEE8C37-9562-42DA-8ABF-61EFEB2E4513")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecodeCommandList3 : ID3D12VideoDecodeCommandList2, Windows.Win32.Media.MediaFoundation.ID3D12VideoDecodeCommandList1, Windows.Win32.Media.MediaFoundation.ID3D12VideoDecodeCommandList, Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    /// <summary>
    /// guid is a raw pointer, so the caller must supply a fixed or stack address, such as
    /// &amp;local in an unsafe block.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The object passed as pData is converted to its IUnknown pointer for the native call.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    /// <summary>
    /// ppvDevice is declared out, so the marshaler writes back whatever pointer the native side
    /// stores, including null.
    /// </summary>
    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();

    new void Close();

    /// <summary>
    /// Reset, like Close, has no PreserveSig, so a failing HRESULT throws.
    /// </summary>
    new void Reset(Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);

    /// <summary>
    /// ClearState takes no arguments and, as a PreserveSig void, returns no status.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ClearState();

    /// <summary>
    /// ResourceBarrier keeps the older barrier form, while Barrier at the end takes barrier groups.
    /// Both use the same count-then-array layout.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void DiscardResource(Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);

    /// <summary>
    /// The query calls are PreserveSig voids, so an invalid Index or Type produces no managed
    /// exception here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void BeginQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void EndQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

    /// <summary>
    /// AlignedDestinationBufferOffset is a 64-bit offset, so positions beyond 4 GB fit.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ResolveQueryData(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetPredication([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);

    /// <summary>
    /// Size counts the bytes at pData; a 12-byte payload passes 12.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void EndEvent();

    /// <summary>
    /// The input argument struct is shared by DecodeFrame and DecodeFrame1, and only the output
    /// struct type differs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void DecodeFrame(Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder pDecoder, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS pOutputArguments, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS pInputArguments);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void WriteBufferImmediate(uint Count, Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void DecodeFrame1(Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder pDecoder, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS1 pOutputArguments, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS pInputArguments);

    /// <summary>
    /// The Optional marker lets the caller pass null for the session.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetProtectedResourceSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession);

    /// <summary>
    /// Both extension calls take an untyped block with a pointer-sized byte count, and the caller
    /// keeps the block valid during the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void InitializeExtensionCommand(Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pInitializationParameters, nuint InitializationParametersSizeInBytes);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void ExecuteExtensionCommand(Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pExecutionParameters, nuint ExecutionParametersSizeInBytes);

    /// <summary>
    /// NumBarrierGroups counts the entries of pBarrierGroups, for example 2 groups for a 2-element
    /// array. The array is passed as a pointer to its first element, so an array shorter than the
    /// count lets the native side read past its end.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void Barrier(uint NumBarrierGroups, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_GROUP[] pBarrierGroups);
}
