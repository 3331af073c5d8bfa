using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("94971ECA-2BDB-4769-88CF-3675EA757EBC")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface ID3D12VideoEncodeCommandList1 : ID3D12VideoEncodeCommandList
{
    new unsafe void GetPrivateData(Guid* guid, ref uint pDataSize, [Optional] void* pData);


    new unsafe void SetPrivateData(Guid* guid, uint DataSize, [Optional] void* pData);


    new unsafe void SetPrivateDataInterface(Guid* guid, [Optional][MarshalAs(UnmanagedType.IUnknown)] object pData);


    new void SetName(Windows.Win32.Foundation.PCWSTR Name);


    new unsafe void GetDevice(Guid* riid, [Optional] out void* ppvDevice);


    [MethodImpl(MethodImplOptions.PreserveSig)]
    new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();


    new void Close();


    new void Reset(Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);


    [PreserveSig]
    new void ClearState();


    [PreserveSig]
    new void ResourceBarrier(
        uint NumBarriers,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);


    [PreserveSig]
    new unsafe void DiscardResource(Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [Optional] Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);


    [PreserveSig]
    new void BeginQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);


    [PreserveSig]
    new void EndQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);


    [PreserveSig]
    new void ResolveQueryData(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);


    [PreserveSig]
    new void SetPredication([Optional] Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);


    [PreserveSig]
    new unsafe void SetMarker(uint Metadata, [Optional] void* pData, uint Size);


    [PreserveSig]
    new unsafe void BeginEvent(uint Metadata, [Optional] void* pData, uint Size);


    [PreserveSig]
    new void EndEvent();


    [PreserveSig]
    new void EstimateMotion(ID3D12VideoMotionEstimator pMotionEstimator, in D3D12_VIDEO_MOTION_ESTIMATOR_OUTPUT pOutputArguments, in D3D12_VIDEO_MOTION_ESTIMATOR_INPUT pInputArguments);


    [PreserveSig]
    new void ResolveMotionVectorHeap(in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_OUTPUT pOutputArguments, in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_INPUT pInputArguments);


    [PreserveSig]
    new unsafe void WriteBufferImmediate(uint Count, Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [Optional] Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);


    [PreserveSig]
    new void SetProtectedResourceSession([Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession);


    [PreserveSig]
    unsafe void InitializeExtensionCommand(ID3D12VideoExtensionCommand pExtensionCommand, void* pInitializationParameters, nuint InitializationParametersSizeInBytes);


    [PreserveSig]
    unsafe void ExecuteExtensionCommand(ID3D12VideoExtensionCommand pExtensionCommand, void* pExecutionParameters, nuint ExecutionParametersSizeInBytes);
}
