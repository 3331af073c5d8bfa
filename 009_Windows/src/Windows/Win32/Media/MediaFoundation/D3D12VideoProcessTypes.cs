/*
 * Declares five COM interfaces of the Direct3D 12 video API so managed code can call native
 * objects through their vtables. Two are pageable motion-estimation objects that report a
 * description and a protected session. The other three are successive versions of a video-process
 * command list that records barriers, queries, markers and frame-processing work. Each is marked
 * ComImport with InterfaceIsIUnknown, so the runtime maps members to vtable slots purely by
 * declaration order, starting after the three IUnknown slots, and does not pull in base-interface
 * members. That is why every inherited method is repeated with new, in base order, before the
 * interface's own additions; members without PreserveSig turn a failing HRESULT into an exception.
 */
namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// Opaque handle to a ID3D12VideoMotionEstimator object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("33FDAE0E-098B-428F-87BB-34B695DE08F8"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe interface ID3D12VideoMotionEstimator : Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        /// <summary>
        /// Slot 3, the first after IUnknown's QueryInterface, AddRef and Release; the redeclaration
        /// with new keeps ID3D12Object's methods at slots 3 to 6, since the runtime builds this
        /// interface's vtable only from its own declarations. pDataSize is passed by reference so
        /// the native side can both read the size supplied and write one back, and pData may be
        /// null because it is marked Optional.
        /// </summary>
        unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        /// <summary>
        /// DataSize is the byte count the native side reads from pData; without PreserveSig, a
        /// failure arrives as an exception rather than a return value.
        /// </summary>
        unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        /// <summary>
        /// The object is marshalled as a raw IUnknown pointer, so any COM object, or null since it
        /// is Optional, can be attached under the given GUID.
        /// </summary>
        unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

        /// <summary>
        /// PCWSTR is a pointer to a null-terminated UTF-16 string, and the memory it points at must
        /// stay valid for the duration of the call.
        /// </summary>
        new void SetName(global::Windows.Win32.Foundation.PCWSTR Name);

        /// <summary>
        /// Slot 7, from ID3D12DeviceChild; riid selects the interface wanted and ppvDevice receives
        /// a pointer that, by COM convention, carries a reference the caller must release.
        /// ID3D12Pageable adds no methods, so nothing sits between this slot and
        /// GetDesc_StructReturn.
        /// </summary>
        unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);

        /// <summary>
        /// Slot 8, declared with PreserveSig and a hidden return buffer because the native method
        /// returns a struct by value. The caller passes __retVal pointing at storage it owns, the
        /// native side fills it, and the returned pointer leads to that same storage, so the
        /// storage must outlive any use of the pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe D3D12_VIDEO_MOTION_ESTIMATOR_DESC* GetDesc_StructReturn(D3D12_VIDEO_MOTION_ESTIMATOR_DESC* __retVal);

        /// <summary>
        /// Slot 9, the last in this interface; with no PreserveSig the native HRESULT is checked
        /// and a failure is thrown, and on success ppProtectedSession holds an interface pointer of
        /// the kind named by riid.
        /// </summary>
        unsafe void GetProtectedResourceSession(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppProtectedSession);
    }

    /// <summary>
    /// Opaque handle to a ID3D12VideoMotionVectorHeap object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("5BE17987-743A-4061-834B-23D22DAEA505"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041"), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe interface ID3D12VideoMotionVectorHeap : Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        /// <summary>
        /// Same slot layout as the motion estimator: the five inherited methods are repeated so
        /// slots 3 to 7 line up with ID3D12Object and ID3D12DeviceChild, and moving any of these
        /// lines would shift every later slot and call the wrong native function.
        /// </summary>
        unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

        new void SetName(global::Windows.Win32.Foundation.PCWSTR Name);

        unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);

        /// <summary>
        /// Slot 8 returns a D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC through the caller-supplied buffer,
        /// the same way the estimator's GetDesc_StructReturn does; only the struct type differs,
        /// and the two interfaces are told apart at run time by their Guid attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* GetDesc_StructReturn(D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* __retVal);

        /// <summary>
        /// Slot 9; riid must point at a valid GUID for the length of the call, because the native
        /// side dereferences it.
        /// </summary>
        unsafe void GetProtectedResourceSession(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppProtectedSession);
    }

    /// <summary>
    /// Opaque handle to a ID3D12VideoProcessCommandList object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("AEB2543A-167F-4682-ACC8-D159ED4A6209"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe interface ID3D12VideoProcessCommandList : Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        /// <summary>
        /// The ID3D12Object methods come first, then ID3D12DeviceChild's GetDevice, filling slots 3
        /// to 7 before the command-list methods begin at slot 8.
        /// </summary>
        unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

        new void SetName(global::Windows.Win32.Foundation.PCWSTR Name);

        unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);

        /// <summary>
        /// Slot 8, from ID3D12CommandList. With PreserveSig the enum is the native return value
        /// itself rather than an HRESULT, and the new keyword hides object.GetType, so GetType
        /// called through this interface type yields the command list type, not a System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();

        /// <summary>
        /// Slots 9 and 10. Close and Reset keep HRESULT checking, so errors the native side reports
        /// when the list is closed, or reset onto pAllocator, surface as exceptions.
        /// </summary>
        void Close();

        void Reset(global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);

        /// <summary>
        /// Slot 11. The native method returns nothing, hence PreserveSig with a void result;
        /// without it the runtime would expect an HRESULT that the native function never produces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ClearState();

        /// <summary>
        /// Slot 12. NumBarriers is parameter 0, and SizeParamIndex = 0 names it as the element
        /// count of pBarriers; the native side reads that many entries, so with an array of 4
        /// barriers NumBarriers must be 4 or less.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);

        /// <summary>
        /// Slot 13; pRegion is an Optional pointer, so null may be passed in place of a region.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void DiscardResource(global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);

        /// <summary>
        /// BeginQuery and EndQuery, slots 14 and 15, take the same heap, type and Index triple, so
        /// a pair that brackets work should pass matching values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void BeginQuery(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void EndQuery(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

        /// <summary>
        /// Slot 16. NumQueries results starting at StartIndex are written into pDestinationBuffer
        /// at the given byte offset; for example, StartIndex 2 with NumQueries 3 covers heap
        /// entries 2, 3 and 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ResolveQueryData(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);

        /// <summary>
        /// Slot 17; pBuffer is Optional and may be null, and the offset is a ulong byte offset into
        /// that buffer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetPredication([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, global::Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);

        /// <summary>
        /// SetMarker and BeginEvent, slots 18 and 19, share the shape Metadata, pData, Size, where
        /// Size is the number of bytes at pData; EndEvent at slot 20 takes nothing and pairs with
        /// BeginEvent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void EndEvent();

        /// <summary>
        /// Slot 21. pOutputArguments is an in parameter, passed by reference without a copy and
        /// read-only to the callee; SizeParamIndex = 2 points at NumInputStreams, counting
        /// pVideoProcessor as 0, so NumInputStreams gives how many pInputArguments entries the
        /// native side reads.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ProcessFrames(
            global::Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor,
            in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments,
            uint NumInputStreams,
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS[] pInputArguments);

        /// <summary>
        /// Slot 22, the last in this interface. pParams must hold Count entries; pModes is Optional
        /// and, when given, is read alongside pParams, so it also needs Count entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void WriteBufferImmediate(uint Count, global::Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);
    }

    /// <summary>
    /// Opaque handle to a ID3D12VideoProcessCommandList1 object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("542C5C4D-7596-434F-8C93-4EFA6766F267"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe interface ID3D12VideoProcessCommandList1 : Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessCommandList, Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        /// <summary>
        /// The full ID3D12VideoProcessCommandList layout is restated, slots 3 to 22, before
        /// ProcessFrames1. Listing ID3D12VideoProcessCommandList as a base lets a reference of this
        /// type be used where the older interface is expected without a cast.
        /// </summary>
        unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

        new void SetName(global::Windows.Win32.Foundation.PCWSTR Name);

        unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();

        /// <summary>
        /// Close and Reset take new here, though declared without it in the base, because the base
        /// now supplies members of the same name that these redeclarations hide.
        /// </summary>
        new void Close();

        new void Reset(global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ClearState();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void DiscardResource(global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void BeginQuery(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void EndQuery(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ResolveQueryData(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void SetPredication([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, global::Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void EndEvent();

        /// <summary>
        /// Slot 21 keeps the older D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS array, so callers
        /// holding this interface can still pass the original argument struct.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ProcessFrames(
            global::Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor,
            in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments,
            uint NumInputStreams,
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS[] pInputArguments);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void WriteBufferImmediate(uint Count, global::Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);

        /// <summary>
        /// Slot 23, the one method this interface adds. It matches ProcessFrames except that the
        /// input array uses D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS1; SizeParamIndex = 2 again
        /// ties the array to NumInputStreams, so passing 2 with a three-element array makes the
        /// native side read two entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ProcessFrames1(
            global::Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor,
            in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments,
            uint NumInputStreams,
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS1[] pInputArguments);
    }

    /// <summary>
    /// Opaque handle to a ID3D12VideoProcessCommandList2 object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("DB525AE4-6AD6-473C-BAA7-59B2E37082E4"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe interface ID3D12VideoProcessCommandList2 : Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessCommandList1, Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessCommandList, Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        /// <summary>
        /// All 21 methods of the two earlier command-list interfaces and their bases are restated
        /// in order, slots 3 to 23, so the three additions land at slots 24 to 26.
        /// </summary>
        unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

        unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

        new void SetName(global::Windows.Win32.Foundation.PCWSTR Name);

        unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();

        new void Close();

        new void Reset(global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ClearState();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void DiscardResource(global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void BeginQuery(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void EndQuery(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ResolveQueryData(global::Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, global::Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void SetPredication([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, global::Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void EndEvent();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ProcessFrames(
            global::Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor,
            in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments,
            uint NumInputStreams,
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS[] pInputArguments);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe void WriteBufferImmediate(uint Count, global::Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);

        /// <summary>
        /// Slot 23 sits where it does in ID3D12VideoProcessCommandList1, so the first 24 slots of
        /// this interface match that one and a pointer to either can serve calls to the older
        /// methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new void ProcessFrames1(
            global::Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor,
            in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments,
            uint NumInputStreams,
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS1[] pInputArguments);

        /// <summary>
        /// Slot 24. The session is Optional and marshalled as an interface pointer, so null may be
        /// passed; the void return with PreserveSig means no status comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetProtectedResourceSession([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession);

        /// <summary>
        /// Slot 25. The parameters form an untyped block: pInitializationParameters points at
        /// InitializationParametersSizeInBytes bytes, with nuint matching a native pointer-sized
        /// size, and nothing on the managed side checks that block against pExtensionCommand.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void InitializeExtensionCommand(global::Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pInitializationParameters, nuint InitializationParametersSizeInBytes);

        /// <summary>
        /// Slot 26, shaped like InitializeExtensionCommand but carrying the execution block; the
        /// size is given in bytes, so a 16-byte parameter struct is passed with
        /// ExecutionParametersSizeInBytes set to 16.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void ExecuteExtensionCommand(global::Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pExecutionParameters, nuint ExecutionParametersSizeInBytes);
    }
}
