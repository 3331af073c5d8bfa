/*
 * Declares managed views of Media Foundation COM interfaces for the media engine, its source
 * lists, errors, events, event queues and key sessions, so managed code can call native objects
 * through runtime-callable wrappers and hand managed implementations to native code. Each
 * interface is bound to a native interface by the IID in its Guid attribute. The runtime sends
 * each call to the vtable slot given by the member's position after the three IUnknown slots. Most
 * methods let the runtime turn a failing HRESULT into an exception. Those marked PreserveSig
 * instead return the native value directly, with no HRESULT check.
 */
namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Casting a wrapper to this type makes the runtime query the native object for this IID; the cast
/// throws InvalidCastException if the object lacks it. Every member is marked new and listed in
/// slot order, because for IUnknown-based interop the runtime lays out slots only from members the
/// interface itself declares. Adding, removing or reordering an entry shifts every later call onto
/// the wrong native method. SupportedOSPlatform makes the platform analyzer warn about calls that
/// are not guarded by a Windows version check.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("83015EAD-B1E6-40D0-A98A-37145FFE1AD1")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineEx : IMFMediaEngine
{
    /// <summary>
    /// Without PreserveSig the runtime checks the native HRESULT and throws on a failure code. The
    /// out argument receives a wrapper for the returned error object, or null if the native side
    /// returned a null pointer.
    /// </summary>
    new void GetError(out IMFMediaError ppError);
    new void SetErrorCode(MF_MEDIA_ENGINE_ERR error);
    new void SetSourceElements(IMFMediaEngineSrcElements pSrcElements);
    /// <summary>
    /// By COM convention the callee does not free a BSTR passed in, so the caller allocates it and
    /// frees it after the call returns.
    /// </summary>
    new void SetSource(global::Windows.Win32.Foundation.BSTR pUrl);
    /// <summary>
    /// The engine writes a newly allocated BSTR through the pointer, usually the address of a
    /// local. By COM rules the caller frees it with SysFreeString, or each call leaks the string.
    /// </summary>
    unsafe new void GetCurrentSource(global::Windows.Win32.Foundation.BSTR* ppUrl);
    /// <summary>
    /// PreserveSig: the native method returns the state itself instead of an HRESULT. The raw
    /// ushort comes back unmapped to any enum, and no exception is raised.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new ushort GetNetworkState();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new MF_MEDIA_ENGINE_PRELOAD GetPreload();
    new void SetPreload(MF_MEDIA_ENGINE_PRELOAD Preload);
    new void GetBuffered(out IMFMediaTimeRange ppBuffered);
    new void Load();
    /// <summary>
    /// The answer is written into a caller-supplied MF_MEDIA_ENGINE_CANPLAY, for example the
    /// address of a local. The type BSTR stays owned by the caller, as with SetSource.
    /// </summary>
    unsafe new void CanPlayType(global::Windows.Win32.Foundation.BSTR type, MF_MEDIA_ENGINE_CANPLAY* pAnswer);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new ushort GetReadyState();
    /// <summary>
    /// BOOL is the 32-bit Win32 boolean, and any nonzero value means true. Test it against zero,
    /// not against one, here and in every other BOOL-returning member.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL IsSeeking();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetCurrentTime();
    new void SetCurrentTime(double seekTime);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetStartTime();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetDuration();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL IsPaused();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetDefaultPlaybackRate();
    /// <summary>
    /// IsPlaybackRateSupported further down returns its BOOL directly, so a rate can be checked
    /// before it is passed to either rate setter. A failure reported by a non-PreserveSig setter
    /// surfaces as an exception.
    /// </summary>
    new void SetDefaultPlaybackRate(double Rate);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetPlaybackRate();
    new void SetPlaybackRate(double Rate);
    /// <summary>
    /// GetBuffered, GetPlayed and GetSeekable each return a time-range object as a wrapper. The
    /// native reference is held until the wrapper is released, for example with
    /// Marshal.ReleaseComObject, or finalized.
    /// </summary>
    new void GetPlayed(out IMFMediaTimeRange ppPlayed);
    new void GetSeekable(out IMFMediaTimeRange ppSeekable);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL IsEnded();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL GetAutoPlay();
    new void SetAutoPlay(global::Windows.Win32.Foundation.BOOL AutoPlay);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL GetLoop();
    new void SetLoop(global::Windows.Win32.Foundation.BOOL Loop);
    new void Play();
    new void Pause();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL GetMuted();
    new void SetMuted(global::Windows.Win32.Foundation.BOOL Muted);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetVolume();
    new void SetVolume(double Volume);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL HasVideo();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL HasAudio();
    /// <summary>
    /// Both size pointers are optional. Pass null for a dimension that is not wanted, or the
    /// address of a local uint for each one to read, for example &amp;width and &amp;height.
    /// </summary>
    unsafe new void GetNativeVideoSize([global::System.Runtime.InteropServices.OptionalAttribute()] uint* cx, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* cy);
    unsafe new void GetVideoAspectRatio([global::System.Runtime.InteropServices.OptionalAttribute()] uint* cx, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* cy);
    new void Shutdown();
    /// <summary>
    /// pDstSurf is marshaled as a bare IUnknown, so any COM object wrapper can be passed. pSrc and
    /// pBorderClr are optional and may be null, while pDst must point to a RECT, typically a local
    /// taken by address in an unsafe block.
    /// </summary>
    unsafe new void TransferVideoFrame([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDstSurf, [global::System.Runtime.InteropServices.OptionalAttribute()] MFVideoNormalizedRect* pSrc, global::Windows.Win32.Foundation.RECT* pDst, [global::System.Runtime.InteropServices.OptionalAttribute()] MFARGB* pBorderClr);
    new void OnVideoStreamTick(out long pPts);
    new void SetSourceFromByteStream(IMFByteStream pByteStream, global::Windows.Win32.Foundation.BSTR pURL);
    /// <summary>
    /// The statistic comes back as a PROPVARIANT whose stored type depends on StatisticID, so check
    /// the variant type before reading a field. Clear it with PropVariantClear when done, since it
    /// may own memory.
    /// </summary>
    new void GetStatistics(MF_MEDIA_ENGINE_STATISTIC StatisticID, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pStatistic);
    unsafe new void UpdateVideoStream([global::System.Runtime.InteropServices.OptionalAttribute()] MFVideoNormalizedRect* pSrc, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.RECT* pDst, [global::System.Runtime.InteropServices.OptionalAttribute()] MFARGB* pBorderClr);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetBalance();
    new void SetBalance(double balance);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL IsPlaybackRateSupported(double rate);
    new void FrameStep(global::Windows.Win32.Foundation.BOOL Forward);
    new void GetResourceCharacteristics(out uint pCharacteristics);
    /// <summary>
    /// The key is passed by pointer, so it must sit at a fixed address during the call, for example
    /// a Guid local passed as &amp;key. The PROPVARIANT result is cleared by the caller as above.
    /// </summary>
    unsafe new void GetPresentationAttribute(global::System.Guid* guidMFAttribute, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    /// <summary>
    /// The count returned here bounds every dwStreamIndex argument below. Valid indexes run from 0
    /// to count minus 1, so with 3 streams the indexes are 0, 1 and 2, and 3 is out of range.
    /// </summary>
    new void GetNumberOfStreams(out uint pdwStreamCount);
    unsafe new void GetStreamAttribute(uint dwStreamIndex, global::System.Guid* guidMFAttribute, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    unsafe new void GetStreamSelection(uint dwStreamIndex, global::Windows.Win32.Foundation.BOOL* pEnabled);
    /// <summary>
    /// Call SetStreamSelection for each stream to change, then ApplyStreamSelections once. Setting
    /// alone does not commit the new set.
    /// </summary>
    new void SetStreamSelection(uint dwStreamIndex, global::Windows.Win32.Foundation.BOOL Enabled);
    new void ApplyStreamSelections();
    unsafe new void IsProtected(global::Windows.Win32.Foundation.BOOL* pProtected);
    /// <summary>
    /// Effects travel as bare IUnknown objects, so any COM object wrapper fits the parameter.
    /// fOptional is a BOOL passed with each insert.
    /// </summary>
    new void InsertVideoEffect([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pEffect, global::Windows.Win32.Foundation.BOOL fOptional);
    new void InsertAudioEffect([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pEffect, global::Windows.Win32.Foundation.BOOL fOptional);
    new void RemoveAllEffects();
    /// <summary>
    /// The three timeline-marker members share one timer; the getter reads its value back through
    /// an out double.
    /// </summary>
    new void SetTimelineMarkerTimer(double timeToFire);
    new void GetTimelineMarkerTimer(out double pTimeToFire);
    new void CancelTimelineMarkerTimer();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new global::Windows.Win32.Foundation.BOOL IsStereo3D();
    unsafe new void GetStereo3DFramePackingMode(MF_MEDIA_ENGINE_S3D_PACKING_MODE* packMode);
    new void SetStereo3DFramePackingMode(MF_MEDIA_ENGINE_S3D_PACKING_MODE packMode);
    unsafe new void GetStereo3DRenderMode(MF3DVideoOutputType* outputType);
    new void SetStereo3DRenderMode(MF3DVideoOutputType outputType);
    new void EnableWindowlessSwapchainMode(global::Windows.Win32.Foundation.BOOL fEnable);
    /// <summary>
    /// The handle is written into a caller-supplied HANDLE, for example the address of a local.
    /// </summary>
    unsafe new void GetVideoSwapchainHandle(global::Windows.Win32.Foundation.HANDLE* phSwapchain);
    new void EnableHorizontalMirrorMode(global::Windows.Win32.Foundation.BOOL fEnable);
    /// <summary>
    /// Audio category and endpoint role are passed and returned as raw uint values, not enums.
    /// </summary>
    new void GetAudioStreamCategory(out uint pCategory);
    new void SetAudioStreamCategory(uint category);
    new void GetAudioEndpointRole(out uint pRole);
    new void SetAudioEndpointRole(uint role);
    unsafe new void GetRealTimeMode(global::Windows.Win32.Foundation.BOOL* pfEnabled);
    new void SetRealTimeMode(global::Windows.Win32.Foundation.BOOL fEnable);
    /// <summary>
    /// Like SetCurrentTime, this seeks to seekTime, but it also takes an MF_MEDIA_ENGINE_SEEK_MODE.
    /// New members may only ever be appended after EnableTimeUpdateTimer, the last slot.
    /// </summary>
    new void SetCurrentTimeEx(double seekTime, MF_MEDIA_ENGINE_SEEK_MODE seekMode);
    new void EnableTimeUpdateTimer(global::Windows.Win32.Foundation.BOOL fEnableTimer);
}

/// <summary>
/// Has no base interface, so its first member takes the slot right after IUnknown's three. A
/// managed class can implement it and be handed to native code, which then calls it through a
/// COM-callable wrapper in this declared order.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("2F69D622-20B5-41E9-AFDF-89CED1DDA04E")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineExtension
{
    unsafe void CanPlayType(global::Windows.Win32.Foundation.BOOL AudioOnly, global::Windows.Win32.Foundation.BSTR MimeType, MF_MEDIA_ENGINE_CANPLAY* pAnswer);
    /// <summary>
    /// Asynchronous creation works in three steps. The cookie returned here is what
    /// CancelObjectCreation takes. pCallback is given an IMFAsyncResult, and passing that result to
    /// EndCreateObject hands back the created object. pByteStream and punkState are optional and
    /// may be null.
    /// </summary>
    void BeginCreateObject(global::Windows.Win32.Foundation.BSTR bstrURL, [global::System.Runtime.InteropServices.OptionalAttribute()] IMFByteStream pByteStream, MF_OBJECT_TYPE type, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppIUnknownCancelCookie, IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.OptionalAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);
    void CancelObjectCreation([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIUnknownCancelCookie);
    void EndCreateObject(IMFAsyncResult pResult, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppObject);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("46A30204-A696-4B18-8804-246B8F031BB1")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineNeedKeyNotify
{
    /// <summary>
    /// PreserveSig on a void method means the runtime checks no HRESULT. initData is optional and
    /// may be null with cb 0. Otherwise it points at cb bytes, for example a 64-byte blob passed by
    /// its first byte's address with cb 64.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void NeedKey([global::System.Runtime.InteropServices.OptionalAttribute()] byte* initData, uint cb);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FEE7C112-E776-42B5-9BBF-0048524E2BD5")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineNotify
{
    void EventNotify(uint @event, nuint param1, uint param2);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("765763E6-6C01-4B01-BB0F-B829F60ED28C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineOPMInfo
{
    /// <summary>
    /// Both results are written through caller-supplied pointers, typically the addresses of two
    /// locals. Neither is marked optional.
    /// </summary>
    unsafe void GetOPMInfo(MF_MEDIA_ENGINE_OPM_STATUS* pStatus, global::Windows.Win32.Foundation.BOOL* pConstricted);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("9F8021E8-9C8C-487E-BB5C-79AA4779938C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineProtectedContent
{
    void ShareResources([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDeviceContext);
    void GetRequiredProtections(out uint pFrameProtectionFlags);
    void SetOPMWindow(global::Windows.Win32.Foundation.HWND hwnd);
    /// <summary>
    /// Same shape as the engine's TransferVideoFrame, plus a trailing out uint that receives
    /// protection flags for the transferred frame.
    /// </summary>
    unsafe void TransferVideoFrame([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDstSurf, [global::System.Runtime.InteropServices.OptionalAttribute()] MFVideoNormalizedRect* pSrc, global::Windows.Win32.Foundation.RECT* pDst, [global::System.Runtime.InteropServices.OptionalAttribute()] MFARGB* pBorderClr, out uint pFrameProtectionFlags);
    /// <summary>
    /// Marked optional, so null may be passed for the manager.
    /// </summary>
    void SetContentProtectionManager([global::System.Runtime.InteropServices.OptionalAttribute()] IMFContentProtectionManager pCPM);
    /// <summary>
    /// pbBlob is passed by reference to its first byte, and the runtime pins it for the call;
    /// cbBlob tells the native side how many bytes follow. For a 512-byte certificate, pass in
    /// cert[0] and 512. An empty array cannot be passed this way, because indexing element 0 throws
    /// IndexOutOfRangeException before the call.
    /// </summary>
    void SetApplicationCertificate(in byte pbBlob, uint cbBlob);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("7A5E5354-B114-4C72-B991-3131D75032EA")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineSrcElements
{
    /// <summary>
    /// The count is returned directly through PreserveSig. The index getters accept 0 to length
    /// minus 1, so a list of 2 entries is read at 0 and 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    uint GetLength();
    /// <summary>
    /// Each getter writes a new BSTR that the caller frees with SysFreeString. This GetType(uint,
    /// BSTR*) is an overload, separate from object.GetType().
    /// </summary>
    unsafe void GetURL(uint index, global::Windows.Win32.Foundation.BSTR* pURL);
    unsafe void GetType(uint index, global::Windows.Win32.Foundation.BSTR* pType);
    unsafe void GetMedia(uint index, global::Windows.Win32.Foundation.BSTR* pMedia);
    /// <summary>
    /// All three strings are optional. A default BSTR, whose pointer is null, may be passed for any
    /// part without a value.
    /// </summary>
    void AddElement([global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pURL, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pType, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pMedia);
    void RemoveAllElements();
}

/// <summary>
/// Repeats the six members of IMFMediaEngineSrcElements with new, in the same order, then appends
/// two members. That repetition places AddElementEx and GetKeySystem in the seventh and eighth
/// slots after IUnknown.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("654A6BB3-E1A3-424A-9908-53A43A0DFDA0")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineSrcElementsEx : IMFMediaEngineSrcElements
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetLength();
    unsafe new void GetURL(uint index, global::Windows.Win32.Foundation.BSTR* pURL);
    unsafe new void GetType(uint index, global::Windows.Win32.Foundation.BSTR* pType);
    unsafe new void GetMedia(uint index, global::Windows.Win32.Foundation.BSTR* pMedia);
    new void AddElement([global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pURL, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pType, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pMedia);
    new void RemoveAllElements();
    /// <summary>
    /// Takes the three AddElement strings plus a fourth, each optional. GetKeySystem returns a BSTR
    /// by index that the caller frees, like the other getters.
    /// </summary>
    void AddElementEx([global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pURL, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pType, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR pMedia, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BSTR keySystem);
    unsafe void GetKeySystem(uint index, global::Windows.Win32.Foundation.BSTR* pType);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A724B056-1B2E-4642-A6F3-DB9420C52908")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineSupportsSourceTransfer
{
    /// <summary>
    /// The answer is written through a BOOL pointer rather than returned.
    /// </summary>
    unsafe void ShouldTransferSource(global::Windows.Win32.Foundation.BOOL* pfShouldTransfer);
    /// <summary>
    /// The three objects returned here match AttachMediaSource's parameters one to one, so a
    /// detached set can be passed on unchanged. Only the media source parameter of
    /// AttachMediaSource lacks the Optional marker.
    /// </summary>
    void DetachMediaSource(out IMFByteStream ppByteStream, out IMFMediaSource ppMediaSource, out IMFMediaSourceExtension ppMSE);
    void AttachMediaSource([global::System.Runtime.InteropServices.OptionalAttribute()] IMFByteStream pByteStream, IMFMediaSource pMediaSource, [global::System.Runtime.InteropServices.OptionalAttribute()] IMFMediaSourceExtension pMSE);
}

/// <summary>
/// This interface and IMFMediaEngineWebSupport carry no SupportedOSPlatform attribute, so the
/// platform analyzer raises no version warning for them.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("24230452-FE54-40CC-94F3-FCC394C340D6")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineTransferSource
{
    void TransferSourceToMediaEngine(IMFMediaEngine destination);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("BA2743A1-07E0-48EF-84B6-9A2ED023CA6C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEngineWebSupport
{
    /// <summary>
    /// Returns its BOOL directly through PreserveSig, with no HRESULT check.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Foundation.BOOL ShouldDelayTheLoadEvent();
    void ConnectWebAudio(uint dwSampleRate, out IAudioSourceProvider ppSourceProvider);
    void DisconnectWebAudio();
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FC0E10D2-AB2A-4501-A951-06BB1075184C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaError
{
    /// <summary>
    /// The code returns as a raw ushort, not as the MF_MEDIA_ENGINE_ERR that SetErrorCode takes, so
    /// cast before comparing with that enum.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    ushort GetErrorCode();
    /// <summary>
    /// This is declared with no parameters. The extended error code is the return value itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Foundation.HRESULT GetExtendedErrorCode();
    /// <summary>
    /// Because GetExtendedErrorCode uses PreserveSig, a failing HRESULT stored through
    /// SetExtendedErrorCode is returned as a value, not thrown; a negative HRESULT means failure.
    /// The two setters, by contrast, throw if their own call fails.
    /// </summary>
    void SetErrorCode(MF_MEDIA_ENGINE_ERR error);
    void SetExtendedErrorCode(global::Windows.Win32.Foundation.HRESULT error);
}

/// <summary>
/// Declares a full slot list of its own. The attribute getters and setters through CopyAllItems
/// come first, and GetType, GetExtendedType, GetStatus and GetValue follow, so those four slots
/// depend on every member before them.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DF598932-F10C-4E39-BBA2-C308F101DAA3")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEvent : IMFAttributes
{
    /// <summary>
    /// pValue uses the unmanaged PROPVARIANT layout so it can be null. Passing null only asks
    /// whether guidKey is present.
    /// </summary>
    unsafe void GetItem(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    unsafe void GetItemType(global::System.Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
    unsafe void CompareItem(global::System.Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, global::Windows.Win32.Foundation.BOOL* pbResult);
    unsafe void Compare([global::System.Runtime.InteropServices.OptionalAttribute()] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, global::Windows.Win32.Foundation.BOOL* pbResult);
    /// <summary>
    /// Typed getters fail, and so throw, when the key is absent or holds another type. GetItemType
    /// reads the stored type first.
    /// </summary>
    unsafe void GetUINT32(global::System.Guid* guidKey, out uint punValue);
    unsafe void GetUINT64(global::System.Guid* guidKey, out ulong punValue);
    unsafe void GetDouble(global::System.Guid* guidKey, out double pfValue);
    unsafe void GetGUID(global::System.Guid* guidKey, global::System.Guid* pguidValue);
    /// <summary>
    /// The length excludes the terminating null, so GetString needs a buffer one character longer.
    /// For a 5-character value, allocate 6 chars and pass 6 as cchBufSize. pcchLength is optional.
    /// </summary>
    unsafe void GetStringLength(global::System.Guid* guidKey, out uint pcchLength);
    unsafe void GetString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PWSTR pwszValue, uint cchBufSize, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcchLength);
    /// <summary>
    /// The native side allocates the string here and the blob in GetAllocatedBlob. The caller frees
    /// each with CoTaskMemFree, or Marshal.FreeCoTaskMem.
    /// </summary>
    unsafe void GetAllocatedString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PWSTR* ppwszValue, out uint pcchLength);
    unsafe void GetBlobSize(global::System.Guid* guidKey, out uint pcbBlobSize);
    /// <summary>
    /// Call GetBlobSize first, then allocate a byte[] of that size and pass it with the same count.
    /// SizeParamIndex = 2 names cbBufSize, counting parameters from zero, as the array length. Out
    /// makes the marshaler copy the filled bytes back.
    /// </summary>
    unsafe void GetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.OutAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcbBlobSize);
    unsafe void GetAllocatedBlob(global::System.Guid* guidKey, byte** ppBuf, out uint pcbSize);
    unsafe void GetUnknown(global::System.Guid* guidKey, global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppv);
    /// <summary>
    /// Value is passed by reference with in, so the caller's PROPVARIANT is not copied into a
    /// temporary and is not changed.
    /// </summary>
    unsafe void SetItem(global::System.Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);
    unsafe void DeleteItem(global::System.Guid* guidKey);
    void DeleteAllItems();
    unsafe void SetUINT32(global::System.Guid* guidKey, uint unValue);
    unsafe void SetUINT64(global::System.Guid* guidKey, ulong unValue);
    unsafe void SetDouble(global::System.Guid* guidKey, double fValue);
    unsafe void SetGUID(global::System.Guid* guidKey, global::System.Guid* guidValue);
    unsafe void SetString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PCWSTR wszValue);
    /// <summary>
    /// Pass the array's Length as cbBufSize, for example 16 for a 16-byte array, so the size seen
    /// by native code matches the array.
    /// </summary>
    unsafe void SetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
    unsafe void SetUnknown(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnknown);
    /// <summary>
    /// LockStore and UnlockStore bracket a series of calls, such as GetCount followed by
    /// GetItemByIndex for 0 to count minus 1, so the items stay stable while they are walked. Match
    /// each LockStore with one UnlockStore, usually in a finally block.
    /// </summary>
    void LockStore();
    void UnlockStore();
    void GetCount(out uint pcItems);
    unsafe void GetItemByIndex(uint unIndex, global::System.Guid* pguidKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    void CopyAllItems(IMFAttributes pDest);
    /// <summary>
    /// An overload separate from object.GetType(); the event type comes back as a raw uint.
    /// </summary>
    void GetType(out uint pmet);
    unsafe void GetExtendedType(global::System.Guid* pguidExtendedType);
    /// <summary>
    /// The event's own status is written through the pointer, not thrown, so a negative value there
    /// is a failure the event reports. The call itself still throws if it fails.
    /// </summary>
    unsafe void GetStatus(global::Windows.Win32.Foundation.HRESULT* phrStatus);
    /// <summary>
    /// The returned PROPVARIANT may own memory and is cleared by the caller when done.
    /// </summary>
    void GetValue(out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("2CD0BD52-BCD5-4B89-B62C-EADC0C031E7D")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEventGenerator
{
    /// <summary>
    /// GetEvent fetches synchronously. BeginGetEvent and EndGetEvent are the asynchronous pair: the
    /// callback receives an IMFAsyncResult, and passing it to EndGetEvent yields the event.
    /// </summary>
    void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent ppEvent);
    void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);
    void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);
    /// <summary>
    /// The extended type is passed by pointer, and the value by reference with in.
    /// </summary>
    unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, global::Windows.Win32.Foundation.HRESULT hrStatus, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("36F846FC-2256-48B6-B58E-E2B638316581")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaEventQueue
{
    /// <summary>
    /// Takes its flags as a raw uint, whereas the generator interface above types them as
    /// MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS.
    /// </summary>
    void GetEvent(uint dwFlags, out IMFMediaEvent ppEvent);
    void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);
    void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);
    void QueueEvent(IMFMediaEvent pEvent);
    /// <summary>
    /// QueueEventParamVar carries the value as a PROPVARIANT by reference, while QueueEventParamUnk
    /// carries it as a bare IUnknown object. Both also take an event type, an extended-type GUID
    /// pointer and a status HRESULT.
    /// </summary>
    unsafe void QueueEventParamVar(uint met, global::System.Guid* guidExtendedType, global::Windows.Win32.Foundation.HRESULT hrStatus, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    unsafe void QueueEventParamUnk(uint met, global::System.Guid* guidExtendedType, global::Windows.Win32.Foundation.HRESULT hrStatus, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);
    void Shutdown();
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("24FA67D5-D1D0-4DC5-995C-C0EFDC191FB5")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeySession
{
    void GetError(out ushort code, out uint systemCode);
    /// <summary>
    /// Each read-only property takes one slot, for its getter, between GetError and Update. BStr
    /// marshaling turns the returned BSTR into a string and frees the native copy, so the caller
    /// releases nothing.
    /// </summary>
    string KeySystem
    {
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    string SessionId
    {
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    /// <summary>
    /// Pass the first byte by reference and its count, as with SetApplicationCertificate: in key[0]
    /// with key.Length. An empty array cannot be indexed this way.
    /// </summary>
    void Update(in byte key, uint cb);
    void Close();
}
