using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport, Guid("045FA593-8799-42B8-BC8D-8968C6453507"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaBuffer
    {
        unsafe void Lock(
            byte** ppbBuffer,
            [Optional] uint* pcbMaxLength,
            [Optional] uint* pcbCurrentLength);

        void Unlock();

        void GetCurrentLength(
            out uint pcbCurrentLength);

        void SetCurrentLength(
            uint cbCurrentLength);

        void GetMaxLength(
            out uint pcbMaxLength);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("98A1B0BB-03EB-4935-AE7C-93C1FA0E1C93"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngine
    {
        void GetError(
            out IMFMediaError ppError);

        void SetErrorCode(
            MF_MEDIA_ENGINE_ERR error);

        void SetSourceElements(
            IMFMediaEngineSrcElements pSrcElements);

        void SetSource(
            Foundation.BSTR pUrl);

        unsafe void GetCurrentSource(
            Foundation.BSTR* ppUrl);

        [PreserveSig]
        ushort GetNetworkState();

        [PreserveSig]
        MF_MEDIA_ENGINE_PRELOAD GetPreload();

        void SetPreload(
            MF_MEDIA_ENGINE_PRELOAD Preload);

        void GetBuffered(
            out IMFMediaTimeRange ppBuffered);

        void Load();

        unsafe void CanPlayType(
            Foundation.BSTR type,
            MF_MEDIA_ENGINE_CANPLAY* pAnswer);

        [PreserveSig]
        ushort GetReadyState();

        [PreserveSig]
        Foundation.BOOL IsSeeking();

        [PreserveSig]
        double GetCurrentTime();

        void SetCurrentTime(
            double seekTime);

        [PreserveSig]
        double GetStartTime();

        [PreserveSig]
        double GetDuration();

        [PreserveSig]
        Foundation.BOOL IsPaused();

        [PreserveSig]
        double GetDefaultPlaybackRate();

        void SetDefaultPlaybackRate(
            double Rate);

        [PreserveSig]
        double GetPlaybackRate();

        void SetPlaybackRate(
            double Rate);

        void GetPlayed(
            out IMFMediaTimeRange ppPlayed);

        void GetSeekable(
            out IMFMediaTimeRange ppSeekable);

        [PreserveSig]
        Foundation.BOOL IsEnded();

        [PreserveSig]
        Foundation.BOOL GetAutoPlay();

        void SetAutoPlay(
            Foundation.BOOL AutoPlay);

        [PreserveSig]
        Foundation.BOOL GetLoop();

        void SetLoop(
            Foundation.BOOL Loop);

        void Play();

        void Pause();

        [PreserveSig]
        Foundation.BOOL GetMuted();

        void SetMuted(
            Foundation.BOOL Muted);

        [PreserveSig]
        double GetVolume();

        void SetVolume(
            double Volume);

        [PreserveSig]
        Foundation.BOOL HasVideo();

        [PreserveSig]
        Foundation.BOOL HasAudio();

        unsafe void GetNativeVideoSize(
            [Optional] uint* cx,
            [Optional] uint* cy);

        unsafe void GetVideoAspectRatio(
            [Optional] uint* cx,
            [Optional] uint* cy);

        void Shutdown();

        unsafe void TransferVideoFrame(
            [MarshalAs(UnmanagedType.IUnknown)] object pDstSurf,
            [Optional] MFVideoNormalizedRect* pSrc,
            Foundation.RECT* pDst,
            [Optional] MFARGB* pBorderClr);

        void OnVideoStreamTick(
            out long pPts);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [ComImport, Guid("7A3BAC98-0E76-49FB-8C20-8A86FD98EAF2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineAudioEndpointId
    {
        void SetAudioEndpointId(
            [Optional] Foundation.PCWSTR pszEndpointId);

        unsafe void GetAudioEndpointId(
            Foundation.PWSTR* ppszEndpointId);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("4D645ACE-26AA-4688-9BE1-DF3516990B93"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineClassFactory
    {
        void CreateInstance(
            uint dwFlags,
            IMFAttributes pAttr,
            out IMFMediaEngine ppPlayer);

        void CreateTimeRange(
            out IMFMediaTimeRange ppTimeRange);

        void CreateError(
            out IMFMediaError ppError);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport, Guid("09083CEF-867F-4BF6-8776-DEE3A7B42FCA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineClassFactory2
    {
        void CreateMediaKeys2(
            Foundation.BSTR keySystem,
            Foundation.BSTR defaultCdmStorePath,
            [Optional] Foundation.BSTR inprivateCdmStorePath,
            out IMFMediaKeys ppKeys);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [ComImport, Guid("3787614F-65F7-4003-B673-EAD8293A0E60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineClassFactory3
    {
        void CreateMediaKeySystemAccess(
            Foundation.BSTR keySystem,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] UI.Shell.PropertiesSystem.IPropertyStore[] ppSupportedConfigurationsArray,
            uint uSize,
            out IMFMediaKeySystemAccess ppKeyAccess);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [ComImport, Guid("FBE256C1-43CF-4A9B-8CB8-CE8632A34186"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineClassFactory4
    {
        unsafe void CreateContentDecryptionModuleFactory(
            Foundation.PCWSTR keySystem,
            Guid* riid,
            out void* ppvObject);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport, Guid("C56156C6-EA5B-48A5-9DF8-FBE035D0929E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineClassFactoryEx : IMFMediaEngineClassFactory
    {
        new void CreateInstance(
            uint dwFlags,
            IMFAttributes pAttr,
            out IMFMediaEngine ppPlayer);

        new void CreateTimeRange(
            out IMFMediaTimeRange ppTimeRange);

        new void CreateError(
            out IMFMediaError ppError);

        void CreateMediaSourceExtension(
            uint dwFlags,
            IMFAttributes pAttr,
            out IMFMediaSourceExtension ppMSE);

        void CreateMediaKeys(
            Foundation.BSTR keySystem,
            [Optional] Foundation.BSTR cdmStorePath,
            out IMFMediaKeys ppKeys);

        unsafe void IsTypeSupported(
            [Optional] Foundation.BSTR type,
            Foundation.BSTR keySystem,
            Foundation.BOOL* isSupported);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport, Guid("50DC93E4-BA4F-4275-AE66-83E836E57469"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineEME
    {
        IMFMediaKeys Keys { get; }

        void SetMediaKeys(
            [Optional] IMFMediaKeys keys);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [ComImport, Guid("9E184D15-CDB7-4F86-B49E-566689F4A601"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineEMENotify
    {
        [PreserveSig]
        unsafe void Encrypted(
            [Optional] byte* pbInitData,
            uint cb,
            Foundation.BSTR bstrInitDataType);

        [PreserveSig]
        void WaitingForKey();
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("83015EAD-B1E6-40D0-A98A-37145FFE1AD1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineEx : IMFMediaEngine
    {
        new void GetError(
            out IMFMediaError ppError);

        new void SetErrorCode(
            MF_MEDIA_ENGINE_ERR error);

        new void SetSourceElements(
            IMFMediaEngineSrcElements pSrcElements);

        new void SetSource(
            Foundation.BSTR pUrl);

        new unsafe void GetCurrentSource(
            Foundation.BSTR* ppUrl);

        [PreserveSig]
        new ushort GetNetworkState();

        [PreserveSig]
        new MF_MEDIA_ENGINE_PRELOAD GetPreload();

        new void SetPreload(
            MF_MEDIA_ENGINE_PRELOAD Preload);

        new void GetBuffered(
            out IMFMediaTimeRange ppBuffered);

        new void Load();

        new unsafe void CanPlayType(
            Foundation.BSTR type,
            MF_MEDIA_ENGINE_CANPLAY* pAnswer);

        [PreserveSig]
        new ushort GetReadyState();

        [PreserveSig]
        new Foundation.BOOL IsSeeking();

        [PreserveSig]
        new double GetCurrentTime();

        new void SetCurrentTime(
            double seekTime);

        [PreserveSig]
        new double GetStartTime();

        [PreserveSig]
        new double GetDuration();

        [PreserveSig]
        new Foundation.BOOL IsPaused();

        [PreserveSig]
        new double GetDefaultPlaybackRate();

        new void SetDefaultPlaybackRate(
            double Rate);

        [PreserveSig]
        new double GetPlaybackRate();

        new void SetPlaybackRate(
            double Rate);

        new void GetPlayed(
            out IMFMediaTimeRange ppPlayed);

        new void GetSeekable(
            out IMFMediaTimeRange ppSeekable);

        [PreserveSig]
        new Foundation.BOOL IsEnded();

        [PreserveSig]
        new Foundation.BOOL GetAutoPlay();

        new void SetAutoPlay(
            Foundation.BOOL AutoPlay);

        [PreserveSig]
        new Foundation.BOOL GetLoop();

        new void SetLoop(
            Foundation.BOOL Loop);

        new void Play();

        new void Pause();

        [PreserveSig]
        new Foundation.BOOL GetMuted();

        new void SetMuted(
            Foundation.BOOL Muted);

        [PreserveSig]
        new double GetVolume();

        new void SetVolume(
            double Volume);

        [PreserveSig]
        new Foundation.BOOL HasVideo();

        [PreserveSig]
        new Foundation.BOOL HasAudio();

        new unsafe void GetNativeVideoSize(
            [Optional] uint* cx,
            [Optional] uint* cy);

        new unsafe void GetVideoAspectRatio(
            [Optional] uint* cx,
            [Optional] uint* cy);

        new void Shutdown();

        new unsafe void TransferVideoFrame(
            [MarshalAs(UnmanagedType.IUnknown)] object pDstSurf,
            [Optional] MFVideoNormalizedRect* pSrc,
            Foundation.RECT* pDst,
            [Optional] MFARGB* pBorderClr);

        new void OnVideoStreamTick(
            out long pPts);

        void SetSourceFromByteStream(
            IMFByteStream pByteStream,
            Foundation.BSTR pURL);

        void GetStatistics(
            MF_MEDIA_ENGINE_STATISTIC StatisticID,
            out System.Com.StructuredStorage.PROPVARIANT pStatistic);

        unsafe void UpdateVideoStream(
            [Optional] MFVideoNormalizedRect* pSrc,
            [Optional] Foundation.RECT* pDst,
            [Optional] MFARGB* pBorderClr);

        [PreserveSig]
        double GetBalance();

        void SetBalance(double balance);

        [PreserveSig]
        Foundation.BOOL IsPlaybackRateSupported(
            double rate);

        void FrameStep(
            Foundation.BOOL Forward);

        void GetResourceCharacteristics(out uint pCharacteristics);

        unsafe void GetPresentationAttribute(
            Guid* guidMFAttribute,
            out System.Com.StructuredStorage.PROPVARIANT pvValue);

        void GetNumberOfStreams(out uint pdwStreamCount);

        unsafe void GetStreamAttribute(
            uint dwStreamIndex,
            Guid* guidMFAttribute,
            out System.Com.StructuredStorage.PROPVARIANT pvValue);

        unsafe void GetStreamSelection(
            uint dwStreamIndex,
            Foundation.BOOL* pEnabled);

        void SetStreamSelection(
            uint dwStreamIndex,
            Foundation.BOOL Enabled);

        void ApplyStreamSelections();

        unsafe void IsProtected(Foundation.BOOL* pProtected);

        void InsertVideoEffect(
            [MarshalAs(UnmanagedType.IUnknown)] object pEffect,
            Foundation.BOOL fOptional);

        void InsertAudioEffect(
            [MarshalAs(UnmanagedType.IUnknown)] object pEffect,
            Foundation.BOOL fOptional);

        void RemoveAllEffects();

        void SetTimelineMarkerTimer(double timeToFire);

        void GetTimelineMarkerTimer(out double pTimeToFire);

        void CancelTimelineMarkerTimer();

        [PreserveSig]
        Foundation.BOOL IsStereo3D();

        unsafe void GetStereo3DFramePackingMode(MF_MEDIA_ENGINE_S3D_PACKING_MODE* packMode);

        void SetStereo3DFramePackingMode(MF_MEDIA_ENGINE_S3D_PACKING_MODE packMode);

        unsafe void GetStereo3DRenderMode(MF3DVideoOutputType* outputType);

        void SetStereo3DRenderMode(MF3DVideoOutputType outputType);

        void EnableWindowlessSwapchainMode(Foundation.BOOL fEnable);

        unsafe void GetVideoSwapchainHandle(Foundation.HANDLE* phSwapchain);

        void EnableHorizontalMirrorMode(Foundation.BOOL fEnable);

        void GetAudioStreamCategory(out uint pCategory);

        void SetAudioStreamCategory(uint category);

        void GetAudioEndpointRole(out uint pRole);

        void SetAudioEndpointRole(uint role);

        unsafe void GetRealTimeMode(Foundation.BOOL* pfEnabled);

        void SetRealTimeMode(Foundation.BOOL fEnable);

        void SetCurrentTimeEx(
            double seekTime,
            MF_MEDIA_ENGINE_SEEK_MODE seekMode);

        void EnableTimeUpdateTimer(Foundation.BOOL fEnableTimer);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("2F69D622-20B5-41E9-AFDF-89CED1DDA04E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineExtension
    {
        unsafe void CanPlayType(
            Foundation.BOOL AudioOnly,
            Foundation.BSTR MimeType,
            MF_MEDIA_ENGINE_CANPLAY* pAnswer);

        void BeginCreateObject(
            Foundation.BSTR bstrURL,
            [Optional] IMFByteStream pByteStream,
            MF_OBJECT_TYPE type,
            [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnknownCancelCookie,
            IMFAsyncCallback pCallback,
            [Optional, MarshalAs(UnmanagedType.IUnknown)] object punkState);

        void CancelObjectCreation(
            [MarshalAs(UnmanagedType.IUnknown)] object pIUnknownCancelCookie);

        void EndCreateObject(
            IMFAsyncResult pResult,
            [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport, Guid("46A30204-A696-4B18-8804-246B8F031BB1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineNeedKeyNotify
    {
        [PreserveSig]
        unsafe void NeedKey(
            [Optional] byte* initData,
            uint cb);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("FEE7C112-E776-42B5-9BBF-0048524E2BD5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineNotify
    {
        void EventNotify(
            uint @event,
            nuint param1,
            uint param2);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport, Guid("765763E6-6C01-4B01-BB0F-B829F60ED28C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineOPMInfo
    {
        unsafe void GetOPMInfo(
            MF_MEDIA_ENGINE_OPM_STATUS* pStatus,
            Foundation.BOOL* pConstricted);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("9F8021E8-9C8C-487E-BB5C-79AA4779938C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineProtectedContent
    {
        void ShareResources(
            [MarshalAs(UnmanagedType.IUnknown)] object pUnkDeviceContext);

        void GetRequiredProtections(
            out uint pFrameProtectionFlags);

        void SetOPMWindow(
            Foundation.HWND hwnd);

        unsafe void TransferVideoFrame(
            [MarshalAs(UnmanagedType.IUnknown)] object pDstSurf,
            [Optional] MFVideoNormalizedRect* pSrc,
            Foundation.RECT* pDst,
            [Optional] MFARGB* pBorderClr,
            out uint pFrameProtectionFlags);

        void SetContentProtectionManager(
            [Optional] IMFContentProtectionManager pCPM);

        void SetApplicationCertificate(
            in byte pbBlob,
            uint cbBlob);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport, Guid("7A5E5354-B114-4C72-B991-3131D75032EA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMFMediaEngineSrcElements
    {
        [PreserveSig]
        uint GetLength();

        unsafe void GetURL(
            uint index,
            Foundation.BSTR* pURL);

        unsafe void GetType(
            uint index,
            Foundation.BSTR* pType);

        unsafe void GetMedia(
            uint index,
            Foundation.BSTR* pMedia);

        void AddElement(
            [Optional] Foundation.BSTR pURL,
            [Optional] Foundation.BSTR pType,
            [Optional] Foundation.BSTR pMedia);

        void RemoveAllElements();
    }
}
