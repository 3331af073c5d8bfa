/*
 * Declares the managed view of a COM decode command list that adds a protected-session setter and
 * a pair of extension-command calls after every slot of ID3D12VideoDecodeCommandList1. Its base
 * list names each ancestor up to ID3D12Object. Because .NET COM interop does not lay out inherited
 * interface slots, all inherited members are declared again with new in vtable order. The three
 * added members must stay last and in this order. An object held as an earlier interface can be
 * cast to this one, which queries for it by the Guid.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("6E120880-C114-4153-8036-D247051E1729")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecodeCommandList2 : ID3D12VideoDecodeCommandList1, Windows.Win32.Media.MediaFoundation.ID3D12VideoDecodeCommandList, Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    /// <summary>
    /// Like every slot without PreserveSig, this call has its failing HRESULT turned into an
    /// exception, so callers catch errors instead of testing a return code.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The Optional marker allows null for pData, which marshals as a null IUnknown pointer.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    /// <summary>
    /// The out value is a raw interface pointer rather than a managed wrapper, and the caller owns
    /// its reference.
    /// </summary>
    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    /// <summary>
    /// Called through this interface type, GetType resolves to this native getter rather than
    /// object.GetType.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();

    new void Close();

    new void Reset(Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ClearState();

    /// <summary>
    /// Passing null for pBarriers marshals a null pointer, so NumBarriers must then be 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void DiscardResource(Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);

    /// <summary>
    /// Index is an unsigned slot number within pQueryHeap.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void BeginQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void EndQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void ResolveQueryData(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetPredication([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void EndEvent();

    /// <summary>
    /// DecodeFrame and DecodeFrame1 differ only in the output struct type and take the same input
    /// struct.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void DecodeFrame(Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder pDecoder, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS pOutputArguments, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS pInputArguments);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void WriteBufferImmediate(uint Count, Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void DecodeFrame1(Windows.Win32.Media.MediaFoundation.ID3D12VideoDecoder pDecoder, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_OUTPUT_STREAM_ARGUMENTS1 pOutputArguments, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODE_INPUT_STREAM_ARGUMENTS pInputArguments);

    /// <summary>
    /// pProtectedResourceSession may be null, in which case a null pointer reaches the native
    /// method.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetProtectedResourceSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession);

    /// <summary>
    /// pInitializationParameters points to InitializationParametersSizeInBytes bytes. nuint matches
    /// the native pointer-sized size type, so a 64-byte block is passed as 64 in both 32-bit and
    /// 64-bit processes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void InitializeExtensionCommand(Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pInitializationParameters, nuint InitializationParametersSizeInBytes);

    /// <summary>
    /// ExecuteExtensionCommand takes its own parameter block and byte size in the same
    /// pointer-plus-length form. Like InitializeExtensionCommand it is a PreserveSig void, so
    /// neither call reports failure back.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void ExecuteExtensionCommand(Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pExecutionParameters, nuint ExecutionParametersSizeInBytes);
}
