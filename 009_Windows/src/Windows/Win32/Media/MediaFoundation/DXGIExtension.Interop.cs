namespace Windows.Win32.Media.MediaFoundation
{
    [global::System.Runtime.InteropServices.ComImport]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.Guid("8455293A-0CBD-4831-9B39-FBDBAB724723")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows10.0.19041")]
    public interface ID3D12VideoEncodeCommandList : Graphics.Direct3D12.ID3D12CommandList
    {
        new unsafe void GetPrivateData(
            global::System.Guid* guid,
            ref uint pDataSize,
            [global::System.Runtime.InteropServices.Optional]
            void* pData);
        new unsafe void SetPrivateData(
            global::System.Guid* guid,
            uint DataSize,
            [global::System.Runtime.InteropServices.Optional]
            void* pData);
        new unsafe void SetPrivateDataInterface(
            global::System.Guid* guid,
            [global::System.Runtime.InteropServices.Optional]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            object? pData);
        new void SetName(Foundation.PCWSTR Name);
        new unsafe void GetDevice(
            global::System.Guid* riid,
            [global::System.Runtime.InteropServices.Optional]
            void** ppvDevice);
        [global::System.Runtime.InteropServices.PreserveSig]
        new Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();
        new void Close();
        new void Reset(Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ClearState();
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResourceBarrier(
            uint NumBarriers,
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)]
            Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void DiscardResource(
            Graphics.Direct3D12.ID3D12Resource pResource,
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void BeginQuery(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint Index);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EndQuery(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint Index);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResolveQueryData(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint StartIndex,
            uint NumQueries,
            Graphics.Direct3D12.ID3D12Resource pDestinationBuffer,
            ulong AlignedDestinationBufferOffset);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void SetPredication(
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.ID3D12Resource? pBuffer,
            ulong AlignedBufferOffset,
            Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void SetMarker(
            uint Metadata,
            [global::System.Runtime.InteropServices.Optional]
            void* pData,
            uint Size);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void BeginEvent(
            uint Metadata,
            [global::System.Runtime.InteropServices.Optional]
            void* pData,
            uint Size);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EndEvent();
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EstimateMotion(
            ID3D12VideoMotionEstimator pMotionEstimator,
            in D3D12_VIDEO_MOTION_ESTIMATOR_OUTPUT pOutputArguments,
            in D3D12_VIDEO_MOTION_ESTIMATOR_INPUT pInputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResolveMotionVectorHeap(
            in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_OUTPUT pOutputArguments,
            in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_INPUT pInputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void WriteBufferImmediate(
            uint Count,
            Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams,
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void SetProtectedResourceSession(
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession);
    }
    [global::System.Runtime.InteropServices.ComImport]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.Guid("94971ECA-2BDB-4769-88CF-3675EA757EBC")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ID3D12VideoEncodeCommandList1 : ID3D12VideoEncodeCommandList
    {
        new unsafe void GetPrivateData(
            global::System.Guid* guid,
            ref uint pDataSize,
            [global::System.Runtime.InteropServices.Optional]
            void* pData);
        new unsafe void SetPrivateData(
            global::System.Guid* guid,
            uint DataSize,
            [global::System.Runtime.InteropServices.Optional]
            void* pData);
        new unsafe void SetPrivateDataInterface(
            global::System.Guid* guid,
            [global::System.Runtime.InteropServices.Optional]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            object? pData);
        new void SetName(Foundation.PCWSTR Name);
        new unsafe void GetDevice(
            global::System.Guid* riid,
            [global::System.Runtime.InteropServices.Optional]
            void** ppvDevice);
        [global::System.Runtime.InteropServices.PreserveSig]
        new Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();
        new void Close();
        new void Reset(Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ClearState();
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResourceBarrier(
            uint NumBarriers,
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)]
            Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void DiscardResource(
            Graphics.Direct3D12.ID3D12Resource pResource,
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void BeginQuery(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint Index);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EndQuery(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint Index);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResolveQueryData(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint StartIndex,
            uint NumQueries,
            Graphics.Direct3D12.ID3D12Resource pDestinationBuffer,
            ulong AlignedDestinationBufferOffset);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void SetPredication(
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.ID3D12Resource? pBuffer,
            ulong AlignedBufferOffset,
            Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void SetMarker(
            uint Metadata,
            [global::System.Runtime.InteropServices.Optional]
            void* pData,
            uint Size);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void BeginEvent(
            uint Metadata,
            [global::System.Runtime.InteropServices.Optional]
            void* pData,
            uint Size);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EndEvent();
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EstimateMotion(
            ID3D12VideoMotionEstimator pMotionEstimator,
            in D3D12_VIDEO_MOTION_ESTIMATOR_OUTPUT pOutputArguments,
            in D3D12_VIDEO_MOTION_ESTIMATOR_INPUT pInputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResolveMotionVectorHeap(
            in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_OUTPUT pOutputArguments,
            in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_INPUT pInputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void WriteBufferImmediate(
            uint Count,
            Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams,
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void SetProtectedResourceSession(
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession);
        [global::System.Runtime.InteropServices.PreserveSig]
        unsafe void InitializeExtensionCommand(
            ID3D12VideoExtensionCommand pExtensionCommand,
            void* pInitializationParameters,
            nuint InitializationParametersSizeInBytes);
        [global::System.Runtime.InteropServices.PreserveSig]
        unsafe void ExecuteExtensionCommand(
            ID3D12VideoExtensionCommand pExtensionCommand,
            void* pExecutionParameters,
            nuint ExecutionParametersSizeInBytes);
    }
    [global::System.Runtime.InteropServices.ComImport]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.Guid("895491E2-E701-46A9-9A1F-8D3480ED867A")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ID3D12VideoEncodeCommandList2 : ID3D12VideoEncodeCommandList1
    {
        new unsafe void GetPrivateData(
            global::System.Guid* guid,
            ref uint pDataSize,
            [global::System.Runtime.InteropServices.Optional]
            void* pData);
        new unsafe void SetPrivateData(
            global::System.Guid* guid,
            uint DataSize,
            [global::System.Runtime.InteropServices.Optional]
            void* pData);
        new unsafe void SetPrivateDataInterface(
            global::System.Guid* guid,
            [global::System.Runtime.InteropServices.Optional]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            object? pData);
        new void SetName(Foundation.PCWSTR Name);
        new unsafe void GetDevice(
            global::System.Guid* riid,
            [global::System.Runtime.InteropServices.Optional]
            void** ppvDevice);
        [global::System.Runtime.InteropServices.PreserveSig]
        new Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();
        new void Close();
        new void Reset(Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ClearState();
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResourceBarrier(
            uint NumBarriers,
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)]
            Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void DiscardResource(
            Graphics.Direct3D12.ID3D12Resource pResource,
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void BeginQuery(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint Index);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EndQuery(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint Index);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResolveQueryData(
            Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap,
            Graphics.Direct3D12.D3D12_QUERY_TYPE Type,
            uint StartIndex,
            uint NumQueries,
            Graphics.Direct3D12.ID3D12Resource pDestinationBuffer,
            ulong AlignedDestinationBufferOffset);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void SetPredication(
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.ID3D12Resource? pBuffer,
            ulong AlignedBufferOffset,
            Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void SetMarker(
            uint Metadata,
            [global::System.Runtime.InteropServices.Optional]
            void* pData,
            uint Size);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void BeginEvent(
            uint Metadata,
            [global::System.Runtime.InteropServices.Optional]
            void* pData,
            uint Size);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EndEvent();
        [global::System.Runtime.InteropServices.PreserveSig]
        new void EstimateMotion(
            ID3D12VideoMotionEstimator pMotionEstimator,
            in D3D12_VIDEO_MOTION_ESTIMATOR_OUTPUT pOutputArguments,
            in D3D12_VIDEO_MOTION_ESTIMATOR_INPUT pInputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void ResolveMotionVectorHeap(
            in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_OUTPUT pOutputArguments,
            in D3D12_RESOLVE_VIDEO_MOTION_VECTOR_HEAP_INPUT pInputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void WriteBufferImmediate(
            uint Count,
            Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams,
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);
        [global::System.Runtime.InteropServices.PreserveSig]
        new void SetProtectedResourceSession(
            [global::System.Runtime.InteropServices.Optional]
            Graphics.Direct3D12.ID3D12ProtectedResourceSession? pProtectedResourceSession);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void InitializeExtensionCommand(
            ID3D12VideoExtensionCommand pExtensionCommand,
            void* pInitializationParameters,
            nuint InitializationParametersSizeInBytes);
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe void ExecuteExtensionCommand(
            ID3D12VideoExtensionCommand pExtensionCommand,
            void* pExecutionParameters,
            nuint ExecutionParametersSizeInBytes);
        [global::System.Runtime.InteropServices.PreserveSig]
        void EncodeFrame(
            ID3D12VideoEncoder pEncoder,
            ID3D12VideoEncoderHeap pHeap,
            in D3D12_VIDEO_ENCODER_ENCODEFRAME_INPUT_ARGUMENTS pInputArguments,
            in D3D12_VIDEO_ENCODER_ENCODEFRAME_OUTPUT_ARGUMENTS pOutputArguments);
        [global::System.Runtime.InteropServices.PreserveSig]
        void ResolveEncoderOutputMetadata(
            in D3D12_VIDEO_ENCODER_RESOLVE_METADATA_INPUT_ARGUMENTS pInputArguments,
            in D3D12_VIDEO_ENCODER_RESOLVE_METADATA_OUTPUT_ARGUMENTS pOutputArguments);
    }
}
