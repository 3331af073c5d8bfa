namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F2B0810A-FD00-43C9-918C-DF94E2D8EF7D"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirectXVideoDecoder
    {
        void GetVideoDecoderService(out IDirectXVideoDecoderService ppService);
        unsafe void GetCreationParameters([global::System.Runtime.InteropServices.Optional] global::System.Guid* pDeviceGuid, [global::System.Runtime.InteropServices.Optional] DXVA2_VideoDesc* pVideoDesc, [global::System.Runtime.InteropServices.Optional] DXVA2_ConfigPictureDecode* pConfig, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 4, ArraySubType = global::System.Runtime.InteropServices.UnmanagedType.LPArray)] Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[][] pDecoderRenderTargets, [global::System.Runtime.InteropServices.Optional] uint* pNumSurfaces);
        unsafe void GetBuffer([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] DXVA2_BufferfType BufferType, void** ppBuffer, out uint pBufferSize);
        void ReleaseBuffer(uint BufferType);
        unsafe void BeginFrame(Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pRenderTarget, [global::System.Runtime.InteropServices.Optional] void* pvPVPData);
        unsafe void EndFrame([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HANDLE* pHandleComplete);
        unsafe void Execute(DXVA2_DecodeExecuteParams* pExecuteParams);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("95F4EDF4-6E03-4CD7-BE1B-3075D665AA52"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IDXVAHD_VideoProcessor
    {
        unsafe void SetVideoProcessBltState(DXVAHD_BLT_STATE State, uint DataSize, void* pData);
        unsafe void GetVideoProcessBltState(DXVAHD_BLT_STATE State, uint DataSize, void* pData);
        unsafe void SetVideoProcessStreamState(uint StreamNumber, DXVAHD_STREAM_STATE State, uint DataSize, void* pData);
        unsafe void GetVideoProcessStreamState(uint StreamNumber, DXVAHD_STREAM_STATE State, uint DataSize, void* pData);
        void VideoProcessBltHD(Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pOutputSurface, uint OutputFrame, uint StreamCount, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] DXVAHD_STREAM_DATA[] pStreams);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("187AEB13-AAF5-4C59-876D-E059088C0DF8"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IDirect3D9ExOverlayExtension
    {
        unsafe void CheckDeviceOverlayType(uint Adapter, Windows.Win32.Graphics.Direct3D9.D3DDEVTYPE DevType, uint OverlayWidth, uint OverlayHeight, Windows.Win32.Graphics.Direct3D9.D3DFORMAT OverlayFormat, Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODEEX* pDisplayMode, Windows.Win32.Graphics.Direct3D9.D3DDISPLAYROTATION DisplayRotation, D3DOVERLAYCAPS* pOverlayCaps);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("FF24BEEE-DA21-4BEB-98B5-D2F899F98AF9"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IDirect3DAuthenticatedChannel9
    {
        void GetCertificateSize(ref uint pCertificateSize);
        void GetCertificate(uint CertifacteSize, ref byte ppCertificate);
        unsafe void NegotiateKeyExchange(uint DataSize, void* pData);
        unsafe void Query(uint InputSize, void* pInput, uint OutputSize, void* pOutput);
        unsafe void Configure(uint InputSize, void* pInput, Windows.Win32.Graphics.Direct3D9.D3DAUTHENTICATEDCHANNEL_CONFIGURE_OUTPUT* pOutput);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("FA0AB799-7A9C-48CA-8C5B-237E71A54434"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IDirect3DCryptoSession9
    {
        void GetCertificateSize(ref uint pCertificateSize);
        void GetCertificate(uint CertifacteSize, ref byte ppCertificate);
        unsafe void NegotiateKeyExchange(uint DataSize, void* pData);
        unsafe void EncryptionBlt(Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pSrcSurface, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pDstSurface, uint DstSurfaceSize, void* pIV);
        unsafe void DecryptionBlt(Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pSrcSurface, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pDstSurface, uint SrcSurfaceSize, Windows.Win32.Graphics.Direct3D9.D3DENCRYPTED_BLOCK_INFO* pEncryptedBlockInfo, void* pContentKey, void* pIV);
        void GetSurfacePitch(Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pSrcSurface, ref uint pSurfacePitch);
        unsafe void StartSessionKeyRefresh(void* pRandomNumber, uint RandomNumberSize);
        void FinishSessionKeyRefresh();
        unsafe void GetEncryptionBltKey(void* pReadbackKey, uint KeySize);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("26DC4561-A1EE-4AE7-96DA-118A36C0EC95"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IDirect3DDevice9Video
    {
        unsafe void GetContentProtectionCaps(global::System.Guid* pCryptoType, global::System.Guid* pDecodeProfile, D3DCONTENTPROTECTIONCAPS* pCaps);
        unsafe void CreateAuthenticatedChannel(Windows.Win32.Graphics.Direct3D9.D3DAUTHENTICATEDCHANNELTYPE ChannelType, out IDirect3DAuthenticatedChannel9 ppAuthenticatedChannel, Windows.Win32.Foundation.HANDLE* pChannelHandle);
        unsafe void CreateCryptoSession(global::System.Guid* pCryptoType, global::System.Guid* pDecodeProfile, out IDirect3DCryptoSession9 ppCryptoSession, Windows.Win32.Foundation.HANDLE* pCryptoHandle);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("A0CADE0F-06D5-4CF4-A1C7-F3CDD725AA75"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirect3DDeviceManager9
    {
        void ResetDevice(Windows.Win32.Graphics.Direct3D9.IDirect3DDevice9 pDevice, uint resetToken);
        unsafe void OpenDeviceHandle(Windows.Win32.Foundation.HANDLE* phDevice);
        void CloseDeviceHandle(Windows.Win32.Foundation.HANDLE hDevice);
        void TestDevice(Windows.Win32.Foundation.HANDLE hDevice);
        void LockDevice(Windows.Win32.Foundation.HANDLE hDevice, out Windows.Win32.Graphics.Direct3D9.IDirect3DDevice9 ppDevice, Windows.Win32.Foundation.BOOL fBlock);
        void UnlockDevice(Windows.Win32.Foundation.HANDLE hDevice, Windows.Win32.Foundation.BOOL fSaveState);
        unsafe void GetVideoService(Windows.Win32.Foundation.HANDLE hDevice, global::System.Guid* riid, void** ppService);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("FC51A550-D5E7-11D9-AF55-00054E43FF02"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirectXVideoAccelerationService
    {
        unsafe void CreateSurface(uint Width, uint Height, uint BackBuffers, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] DXVA2_VideoRenderTargetType DxvaType, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HANDLE* pSharedHandle);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("FC51A551-D5E7-11D9-AF55-00054E43FF02"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirectXVideoDecoderService : Windows.Win32.Media.MediaFoundation.IDirectXVideoAccelerationService
    {
        unsafe void CreateSurface(uint Width, uint Height, uint BackBuffers, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] DXVA2_VideoRenderTargetType DxvaType, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HANDLE* pSharedHandle);
        unsafe void GetDecoderDeviceGuids(out uint pCount, global::System.Guid** pGuids);
        unsafe void GetDecoderRenderTargets(global::System.Guid* Guid, out uint pCount, Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats);
        unsafe void GetDecoderConfigurations(global::System.Guid* Guid, DXVA2_VideoDesc* pVideoDesc, [global::System.Runtime.InteropServices.Optional] void* pReserved, out uint pCount, DXVA2_ConfigPictureDecode** ppConfigs);
        unsafe void CreateVideoDecoder(global::System.Guid* Guid, DXVA2_VideoDesc* pVideoDesc, DXVA2_ConfigPictureDecode* pConfig, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 4)] Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppDecoderRenderTargets, uint NumRenderTargets, out Windows.Win32.Media.MediaFoundation.IDirectXVideoDecoder ppDecode);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("95F12DFD-D77E-49BE-815F-57D579634D6D"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IDXVAHD_Device
    {
        unsafe void CreateVideoSurface(uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, uint Usage, Windows.Win32.Media.MediaFoundation.DXVAHD_SURFACE_TYPE Type, uint NumSurfaces, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 6)] Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[] ppSurfaces, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HANDLE* pSharedHandle);
        unsafe void GetVideoProcessorDeviceCaps(Windows.Win32.Media.MediaFoundation.DXVAHD_VPDEVCAPS* pCaps);
        unsafe void GetVideoProcessorOutputFormats(uint Count, Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats);
        unsafe void GetVideoProcessorInputFormats(uint Count, Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats);
        unsafe void GetVideoProcessorCaps(uint Count, Windows.Win32.Media.MediaFoundation.DXVAHD_VPCAPS* pCaps);
        unsafe void GetVideoProcessorCustomRates(global::System.Guid* pVPGuid, uint Count, Windows.Win32.Media.MediaFoundation.DXVAHD_CUSTOM_RATE_DATA* pRates);
        unsafe void GetVideoProcessorFilterRange(Windows.Win32.Media.MediaFoundation.DXVAHD_FILTER Filter, Windows.Win32.Media.MediaFoundation.DXVAHD_FILTER_RANGE_DATA* pRange);
        unsafe void CreateVideoProcessor(global::System.Guid* pVPGuid, out Windows.Win32.Media.MediaFoundation.IDXVAHD_VideoProcessor ppVideoProcessor);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("B7F916DD-DB3B-49C1-84D7-E45EF99EC726"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirectXVideoMemoryConfiguration
    {
        unsafe void GetAvailableSurfaceTypeByIndex(uint dwTypeIndex, DXVA2_SurfaceType* pdwType);
        void SetSurfaceType(DXVA2_SurfaceType dwType);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("1A0A4CA4-9F08-40CE-9558-B411FD2666FF"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ID3D12VideoProcessCommandList3 : Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessCommandList2, Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessCommandList1, Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessCommandList, Windows.Win32.Graphics.Direct3D12.ID3D12CommandList, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);
        unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);
        unsafe void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
        void SetName(Windows.Win32.Foundation.PCWSTR Name);
        unsafe void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        Windows.Win32.Graphics.Direct3D12.D3D12_COMMAND_LIST_TYPE GetType();
        void Close();
        void Reset(Windows.Win32.Graphics.Direct3D12.ID3D12CommandAllocator pAllocator);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ClearState();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ResourceBarrier(uint NumBarriers, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER[] pBarriers);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void DiscardResource(Windows.Win32.Graphics.Direct3D12.ID3D12Resource pResource, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_DISCARD_REGION* pRegion);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void BeginQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void EndQuery(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint Index);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ResolveQueryData(Windows.Win32.Graphics.Direct3D12.ID3D12QueryHeap pQueryHeap, Windows.Win32.Graphics.Direct3D12.D3D12_QUERY_TYPE Type, uint StartIndex, uint NumQueries, Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDestinationBuffer, ulong AlignedDestinationBufferOffset);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetPredication([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12Resource pBuffer, ulong AlignedBufferOffset, Windows.Win32.Graphics.Direct3D12.D3D12_PREDICATION_OP Operation);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void SetMarker(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void BeginEvent(uint Metadata, [global::System.Runtime.InteropServices.Optional] void* pData, uint Size);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void EndEvent();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ProcessFrames(Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments, uint NumInputStreams, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS[] pInputArguments);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void WriteBufferImmediate(uint Count, Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_PARAMETER* pParams, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.D3D12_WRITEBUFFERIMMEDIATE_MODE* pModes);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ProcessFrames1(Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor pVideoProcessor, in Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_ARGUMENTS pOutputArguments, uint NumInputStreams, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS1[] pInputArguments);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetProtectedResourceSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void InitializeExtensionCommand(Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pInitializationParameters, nuint InitializationParametersSizeInBytes);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void ExecuteExtensionCommand(Windows.Win32.Media.MediaFoundation.ID3D12VideoExtensionCommand pExtensionCommand, void* pExecutionParameters, nuint ExecutionParametersSizeInBytes);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void Barrier(uint NumBarrierGroups, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] Windows.Win32.Graphics.Direct3D12.D3D12_BARRIER_GROUP[] pBarrierGroups);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("304FDB32-BEDE-410A-8545-943AC6A46138"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ID3D12VideoProcessor : Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);
        unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);
        unsafe void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
        void SetName(Windows.Win32.Foundation.PCWSTR Name);
        unsafe void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetNodeMask();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetNumInputStreamDescs();
        unsafe void GetInputStreamDescs(uint NumInputStreamDescs, Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* GetOutputStreamDesc_StructReturn(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* __retVal);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F3CFE615-553F-425C-86D8-EE8C1B1FB01C"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface ID3D12VideoProcessor1 : Windows.Win32.Media.MediaFoundation.ID3D12VideoProcessor, Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
    {
        unsafe void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);
        unsafe void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);
        unsafe void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
        void SetName(Windows.Win32.Foundation.PCWSTR Name);
        unsafe void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppvDevice);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetNodeMask();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetNumInputStreamDescs();
        unsafe void GetInputStreamDescs(uint NumInputStreamDescs, Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* GetOutputStreamDesc_StructReturn(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* __retVal);
        unsafe void GetProtectedResourceSession(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] void** ppProtectedSession);
    }

}
