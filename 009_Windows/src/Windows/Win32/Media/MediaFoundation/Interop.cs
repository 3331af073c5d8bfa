/*
 * Declares managed views of Media Foundation COM interfaces so C# code can drive
 * content-protection key sessions, the media session and sharing engine, media sinks and sources,
 * and Media Source Extensions objects through runtime callable wrappers, and can pass its own
 * objects as the notify callbacks. Each interface maps its members onto the native vtable in
 * declaration order, starting after IUnknown's three slots, so derived interfaces restate
 * inherited members with new ahead of their own. Members without PreserveSig turn a failing
 * HRESULT into an exception, while PreserveSig members hand back the declared native return value
 * unchanged. Raw pointer and BSTR parameters leave allocation, pinning and freeing to the caller.
 * With the nullable context disabled, the ? marks on interface types carry no compiler null-state
 * checking.
 */
#nullable disable
namespace Windows.Win32.Media.MediaFoundation;
/// <summary>
/// Slots follow declaration order: GetError takes index 3, the KeySystem getter 4, SessionId 5, and
/// so on down to Shutdown at 13, so inserting or reordering any member shifts every later call onto
/// a different native method.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("E9707E05-6D55-4636-B185-3DE21210BD75")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeySession2 : IMFMediaKeySession
{
    /// <summary>
    /// Both values come back through out parameters; a failing HRESULT from the call itself is
    /// raised as an exception rather than being written into code.
    /// </summary>
    unsafe void GetError(out ushort code, out uint systemCode);
    /// <summary>
    /// MarshalAs BStr copies the BSTR the slot returns into a string and frees the native one.
    /// </summary>
    new string KeySystem { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    new string SessionId { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// The in byte is passed as the address of the first byte, pinned for the call, and cb tells
    /// the callee how many bytes to read from there, so pass element 0 of a buffer holding at least
    /// cb bytes.
    /// </summary>
    new unsafe void Update(in byte key, uint cb);
    new void Close();
    /// <summary>
    /// The callee writes an array pointer into *pKeyStatusesArray and its element count into
    /// puSize; read no more than puSize elements, and with a count of 0 do not dereference the
    /// array.
    /// </summary>
    new unsafe void get_KeyStatuses(MFMediaKeyStatus** pKeyStatusesArray, out uint puSize);
    /// <summary>
    /// The session id goes in as a raw BSTR that the caller allocates and still owns afterwards,
    /// and the loaded flag is written through pfLoaded, which must address a writable BOOL.
    /// </summary>
    new unsafe void Load(Windows.Win32.Foundation.BSTR bstrSessionId, Windows.Win32.Foundation.BOOL* pfLoaded);
    /// <summary>
    /// Same buffer contract as Update: pbInitData is the first of cb bytes, and initDataType is a
    /// caller-owned BSTR with no string marshaling applied.
    /// </summary>
    new unsafe void GenerateRequest(Windows.Win32.Foundation.BSTR initDataType, in byte pbInitData, uint cb);
    /// <summary>
    /// A getter-only property occupies exactly one slot; a failing HRESULT surfaces as an exception
    /// from the property read.
    /// </summary>
    new double Expiration { get; }
    new void Remove();
    new void Shutdown();
}

/// <summary>
/// Managed code implements this and passes it to IMFMediaKeys.CreateSession; every member is
/// PreserveSig with a void return, so the runtime neither expects nor checks an HRESULT from the
/// implementation.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6A0083F9-8947-4C1D-9CE0-CDEE22B23135")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeySessionNotify
{
    /// <summary>
    /// destinationURL is marked Optional, so a default BSTR may arrive; message refers to the first
    /// of cb bytes that are valid only during the call, so an implementation must copy any bytes it
    /// keeps.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyMessage([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR destinationURL, in byte message, uint cb);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyAdded();
    /// <summary>
    /// Two status values arrive by value; neither is treated by the runtime as an HRESULT.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyError(ushort code, uint systemCode);
}

/// <summary>
/// Restates the three inherited callbacks in the same order as IMFMediaKeySessionNotify, keeping
/// KeyMessage, KeyAdded and KeyError at indices 3 to 5 so the two new callbacks land at 6 and 7;
/// one public method in an implementing class satisfies both the base and the restated declaration.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("C3A9E92A-DA88-46B0-A110-6CF953026CB9")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeySessionNotify2 : IMFMediaKeySessionNotify
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new unsafe void KeyMessage([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR destinationURL, in byte message, uint cb);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void KeyAdded();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void KeyError(ushort code, uint systemCode);
    /// <summary>
    /// Adds a message type to the KeyMessage data; pbMessage is the first of cbMessage bytes, which
    /// are valid only for the duration of the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyMessage2(MF_MEDIAKEYSESSION_MESSAGETYPE eMessageType, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR destinationURL, in byte pbMessage, uint cbMessage);
    /// <summary>
    /// Carries no arguments, so an implementation that needs the changed statuses has to query the
    /// session for them itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyStatusChange();
}

/// <summary>
/// Unlike IMFMediaKeys.KeySystem, the KeySystem getter here returns the raw BSTR struct with no
/// marshaler, so the caller owns the returned string and must free it, for example with
/// SysFreeString.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("AEC63FDA-7A97-4944-B35C-6C6DF8085CC3")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeySystemAccess
{
    /// <summary>
    /// pCdmCustomConfig may be omitted and passed as null; the created keys come back typed as
    /// IMFMediaKeys2, so CreateSession2 is reachable without a cast.
    /// </summary>
    unsafe void CreateMediaKeys([global::System.Runtime.InteropServices.Optional] Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore? pCdmCustomConfig, out IMFMediaKeys2 ppKeys);
    /// <summary>
    /// Each read yields a wrapper over the native property store; a failing HRESULT becomes an
    /// exception instead of a null result.
    /// </summary>
    global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore SupportedConfiguration { get; }
    global::Windows.Win32.Foundation.BSTR KeySystem { get; }
}

/// <summary>Used to create media key sessions (also referred to as licenses) to provide a license for one or more keys.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfobjects/nn-mfobjects-imfmediakeys
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("5CB31C05-61FF-418F-AFDA-CAAF41421A38")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeys
{
    /// <summary>
    /// initData and customData are raw pointers, so the caller keeps their buffers fixed for the
    /// call and makes cb and cbCustomData match their lengths; notify is passed to native code as a
    /// COM callable wrapper over the managed implementation.
    /// </summary>
    unsafe void CreateSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR mimeType, [global::System.Runtime.InteropServices.Optional] byte* initData, [global::System.Runtime.InteropServices.Optional] uint cb, [global::System.Runtime.InteropServices.Optional] byte* customData, uint cbCustomData, IMFMediaKeySessionNotify notify, out IMFMediaKeySession ppSession);
    /// <summary>
    /// Returns a managed string, in contrast to IMFMediaKeySystemAccess.KeySystem, which leaves the
    /// freeing to the caller.
    /// </summary>
    string KeySystem { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    void Shutdown();
    /// <summary>
    /// The notify object comes back wrapped; a failing HRESULT is thrown rather than yielding null.
    /// </summary>
    void GetSuspendNotify(out IMFCdmSuspendNotify notify);
}

/// <summary>Used to create media key sessions (also referred to as licenses) to provide a license for one or more keys. This interface adds new methods and supersedes the IMFMediaKeys interface.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfobjects/nn-mfobjects-imfmediakeys2
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("45892507-AD66-4DE2-83A2-ACBB13CD8D43")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaKeys2 : IMFMediaKeys
{
    /// <summary>
    /// The four restated members keep IMFMediaKeys' order at indices 3 to 6, which places
    /// CreateSession2 at 7, SetServerCertificate at 8 and GetDOMException at 9.
    /// </summary>
    new unsafe void CreateSession([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR mimeType, [global::System.Runtime.InteropServices.Optional] byte* initData, [global::System.Runtime.InteropServices.Optional] uint cb, [global::System.Runtime.InteropServices.Optional] byte* customData, uint cbCustomData, IMFMediaKeySessionNotify notify, out IMFMediaKeySession ppSession);
    new string KeySystem { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    new void Shutdown();
    new void GetSuspendNotify(out IMFCdmSuspendNotify notify);
    /// <summary>
    /// Unlike CreateSession, this call takes no init-data or custom-data buffers; the session type
    /// is fixed up front by eSessionType, and the session comes back as IMFMediaKeySession2.
    /// </summary>
    void CreateSession2(MF_MEDIAKEYSESSION_TYPE eSessionType, IMFMediaKeySessionNotify2 pMFMediaKeySessionNotify2, out IMFMediaKeySession2 ppSession);
    /// <summary>
    /// The runtime does not pin a raw pointer, so pass pbServerCertificate from a fixed block
    /// covering at least cb bytes; Optional lets C# callers omit it and pass a null pointer.
    /// </summary>
    unsafe void SetServerCertificate([global::System.Runtime.InteropServices.Optional] byte* pbServerCertificate, uint cb);
    /// <summary>
    /// Translates systemCode into another HRESULT that is written through code, so code must point
    /// at writable storage; only the call's own HRESULT is thrown, and the translated value is
    /// never raised, even when it is a failure code.
    /// </summary>
    unsafe void GetDOMException(Windows.Win32.Foundation.HRESULT systemCode, Windows.Win32.Foundation.HRESULT* code);
}

/// <summary>Defines methods that manage an Media Foundation Media Session.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasession
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("90377834-21D0-4DEE-8214-BA2E3E6C1127")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSession : IMFMediaEventGenerator
{
    /// <summary>
    /// The four restated IMFMediaEventGenerator members must stay first and in this order, because
    /// the session's own methods run from SetTopology at index 7 to GetFullTopology at index 16.
    /// </summary>
    new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent? ppEvent);
    /// <summary>
    /// punkState is marshaled as a plain IUnknown pointer, so any COM-visible object or null can be
    /// passed; the event itself is collected by passing the IMFAsyncResult to EndGetEvent.
    /// </summary>
    new void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object? punkState);
    new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent? ppEvent);
    /// <summary>
    /// guidExtendedType is an unmanaged pointer, and pvValue is passed by reference to a
    /// PROPVARIANT that stays owned by the caller, who remains responsible for clearing it.
    /// </summary>
    new unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    void SetTopology(uint dwSetTopologyFlags, IMFTopology? pTopology);
    void ClearTopologies();
    /// <summary>
    /// pguidTimeFormat is an unmanaged pointer, so the address of a local Guid works;
    /// pvarStartPosition is read by reference and stays owned by the caller.
    /// </summary>
    unsafe void Start(global::System.Guid* pguidTimeFormat, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarStartPosition);
    void Pause();
    void Stop();
    void Close();
    void Shutdown();
    void GetClock(out IMFClock? ppClock);
    void GetSessionCapabilities(out uint pdwCaps);
    /// <summary>
    /// TopoId selects the topology; a failing HRESULT is thrown as an exception rather than leaving
    /// ppFullTopology null.
    /// </summary>
    void GetFullTopology(uint dwGetFullTopologyFlags, ulong TopoId, out IMFTopology? ppFullTopology);
}

/// <summary>Provides methods that send commands from the application to the sharing engine.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasharingengine
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("8D3CE1BF-2367-40E0-9EEE-40D377CC1B46")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSharingEngine : IMFMediaEngine
{
    /// <summary>
    /// Restates every IMFMediaEngine member in that interface's order and appends GetDevice last,
    /// so GetDevice's slot depends on the exact count and order of the lines above it; dropping or
    /// moving one would send GetDevice to a different native method.
    /// </summary>
    new void GetError(out IMFMediaError ppError);
    new void SetErrorCode(MF_MEDIA_ENGINE_ERR error);
    new void SetSourceElements(IMFMediaEngineSrcElements pSrcElements);
    new void SetSource(Windows.Win32.Foundation.BSTR pUrl);
    /// <summary>
    /// Writes a raw BSTR that the caller then owns and must free, because this signature applies no
    /// string marshaling.
    /// </summary>
    new unsafe void GetCurrentSource(Windows.Win32.Foundation.BSTR* ppUrl);
    /// <summary>
    /// PreserveSig getters like this one return the native value directly instead of an HRESULT, so
    /// there is no exception path and the caller gets whatever the engine reports.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new ushort GetNetworkState();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new MF_MEDIA_ENGINE_PRELOAD GetPreload();
    new void SetPreload(MF_MEDIA_ENGINE_PRELOAD Preload);
    new void GetBuffered(out IMFMediaTimeRange ppBuffered);
    new void Load();
    /// <summary>
    /// type is a caller-owned BSTR, and the verdict is written through pAnswer, which must address
    /// writable storage.
    /// </summary>
    new unsafe void CanPlayType(Windows.Win32.Foundation.BSTR type, MF_MEDIA_ENGINE_CANPLAY* pAnswer);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new ushort GetReadyState();
    /// <summary>
    /// BOOL wraps a 32-bit integer in which any nonzero value means true, so test against zero
    /// rather than comparing with 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL IsSeeking();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetCurrentTime();
    new void SetCurrentTime(double seekTime);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetStartTime();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetDuration();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL IsPaused();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetDefaultPlaybackRate();
    new void SetDefaultPlaybackRate(double Rate);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetPlaybackRate();
    new void SetPlaybackRate(double Rate);
    new void GetPlayed(out IMFMediaTimeRange ppPlayed);
    new void GetSeekable(out IMFMediaTimeRange ppSeekable);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL IsEnded();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL GetAutoPlay();
    new void SetAutoPlay(Windows.Win32.Foundation.BOOL AutoPlay);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL GetLoop();
    new void SetLoop(Windows.Win32.Foundation.BOOL Loop);
    new void Play();
    new void Pause();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL GetMuted();
    new void SetMuted(Windows.Win32.Foundation.BOOL Muted);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetVolume();
    new void SetVolume(double Volume);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL HasVideo();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL HasAudio();
    /// <summary>
    /// Both pointers are marked Optional, so a caller wanting only the width can pass null for cy.
    /// </summary>
    new unsafe void GetNativeVideoSize([global::System.Runtime.InteropServices.Optional] uint* cx, [global::System.Runtime.InteropServices.Optional] uint* cy);
    new unsafe void GetVideoAspectRatio([global::System.Runtime.InteropServices.Optional] uint* cx, [global::System.Runtime.InteropServices.Optional] uint* cy);
    new void Shutdown();
    /// <summary>
    /// pDstSurf is passed as an IUnknown pointer; pSrc and pBorderClr are optional, while pDst is
    /// required and must point at a RECT for the duration of the call.
    /// </summary>
    new unsafe void TransferVideoFrame([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDstSurf, [global::System.Runtime.InteropServices.Optional] MFVideoNormalizedRect* pSrc, Windows.Win32.Foundation.RECT* pDst, [global::System.Runtime.InteropServices.Optional] MFARGB* pBorderClr);
    /// <summary>
    /// The presentation time comes back as a signed 64-bit out value; a failing HRESULT throws
    /// instead.
    /// </summary>
    new void OnVideoStreamTick(out long pPts);
    /// <summary>
    /// The only member this interface adds; it fills a caller-supplied DEVICE_INFO through the
    /// pointer.
    /// </summary>
    new unsafe void GetDevice(DEVICE_INFO* pDevice);
}

/// <summary>Used to create sharing engine instances.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasharingengineclassfactory
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("524D2BC4-B2B1-4FE5-8FAC-FA4E4512B4E0")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSharingEngineClassFactory
{
    /// <summary>
    /// pAttr is required, and the engine comes back typed as IMFMediaSharingEngine, so GetDevice is
    /// reachable without a cast.
    /// </summary>
    void CreateInstance(uint dwFlags, IMFAttributes pAttr, out IMFMediaSharingEngine ppEngine);
}

// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasink
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6EF2A660-47C0-4666-B13D-CBB717F2FA2C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSink
{
    // https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nf-mfidl-imfmediasink-getcharacteristics
    void GetCharacteristics(out uint pdwCharacteristics);
    /// <summary>
    /// dwStreamSinkIdentifier is the key later given to GetStreamSinkById and RemoveStreamSink,
    /// which is separate from the position used by GetStreamSinkByIndex.
    /// </summary>
    void AddStreamSink(uint dwStreamSinkIdentifier, IMFMediaType pMediaType, out IMFStreamSink ppStreamSink);
    void RemoveStreamSink(uint dwStreamSinkIdentifier);
    void GetStreamSinkCount(out uint pcStreamSinkCount);
    /// <summary>
    /// dwIndex is positional, so it pairs with GetStreamSinkCount: with a count of 3, the indices
    /// 0, 1 and 2 are the candidates to enumerate.
    /// </summary>
    void GetStreamSinkByIndex(uint dwIndex, out IMFStreamSink ppStreamSink);
    void GetStreamSinkById(uint dwStreamSinkIdentifier, out IMFStreamSink ppStreamSink);
    /// <summary>
    /// The parameter is nullable, so null can be passed here in place of a clock.
    /// </summary>
    void SetPresentationClock(IMFPresentationClock? pPresentationClock);
    void GetPresentationClock(out IMFPresentationClock? ppPresentationClock);
    void Shutdown();
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("5DFD4B2A-7674-4110-A4E6-8A68FD5F3688")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSinkPreroll
{
    /// <summary>
    /// The upcoming start time is a signed 64-bit value passed by value; a failing HRESULT is
    /// thrown.
    /// </summary>
    void NotifyPreroll(long hnsUpcomingStartTime);
}

// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasource
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("279A808D-AEC7-40C8-9C6B-A6B492C78A66")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSource : IMFMediaEventGenerator
{
    /// <summary>
    /// The restated generator members at indices 3 to 6 keep GetCharacteristics at 7 and Shutdown
    /// at 12; IMFMediaSourceEx and IMFMediaSource2 repeat this same prefix.
    /// </summary>
    new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent? ppEvent);
    new void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object? punkState);
    new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent? ppEvent);
    new unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    // https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nf-mfidl-imfmediasource-getcharacteristics
    void GetCharacteristics(out uint pdwCharacteristics);
    void CreatePresentationDescriptor(out IMFPresentationDescriptor? ppPresentationDescriptor);
    /// <summary>
    /// pPresentationDescriptor is required, pguidTimeFormat is an unmanaged pointer, and the start
    /// position PROPVARIANT is passed by reference and stays owned by the caller.
    /// </summary>
    unsafe void Start(IMFPresentationDescriptor pPresentationDescriptor, global::System.Guid* pguidTimeFormat, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarStartPosition);
    void Stop();
    void Pause();
    void Shutdown();
}

// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasource2
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FBB03414-D13B-4786-8319-5AC51FC0A136")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSource2 : IMFMediaSourceEx, IMFMediaSource, IMFMediaEventGenerator
{
    /// <summary>
    /// Restates the whole inheritance chain in order: generator members at 3 to 6, source members
    /// at 7 to 12 and the Ex members at 13 to 15, which leaves SetMediaType as the only new member
    /// at index 16.
    /// </summary>
    new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent? ppEvent);
    new void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object? punkState);
    new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent? ppEvent);
    new unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    new void GetCharacteristics(out uint pdwCharacteristics);
    new void CreatePresentationDescriptor(out IMFPresentationDescriptor? ppPresentationDescriptor);
    new unsafe void Start(IMFPresentationDescriptor pPresentationDescriptor, global::System.Guid* pguidTimeFormat, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarStartPosition);
    new void Stop();
    new void Pause();
    new void Shutdown();
    new void GetSourceAttributes(out IMFAttributes? ppAttributes);
    new void GetStreamAttributes(uint dwStreamIdentifier, out IMFAttributes? ppAttributes);
    new void SetD3DManager([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object? pManager);
    void SetMediaType(uint dwStreamID, IMFMediaType? pMediaType);
}

/// <summary>Extension of <c>IMFMediaSource</c>.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasourceex
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("3C9B2EB9-86D5-4514-A394-F56664F9F0D8")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSourceEx : IMFMediaSource, IMFMediaEventGenerator
{
    /// <summary>
    /// The Ex members added below land at index 13 for GetSourceAttributes, 14 for
    /// GetStreamAttributes and 15 for SetD3DManager, the same positions IMFMediaSource2 restates.
    /// </summary>
    new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent? ppEvent);
    new void BeginGetEvent(IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object? punkState);
    new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent? ppEvent);
    new unsafe void QueueEvent(uint met, global::System.Guid* guidExtendedType, Windows.Win32.Foundation.HRESULT hrStatus, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
    new void GetCharacteristics(out uint pdwCharacteristics);
    new void CreatePresentationDescriptor(out IMFPresentationDescriptor? ppPresentationDescriptor);
    new unsafe void Start(IMFPresentationDescriptor pPresentationDescriptor, global::System.Guid* pguidTimeFormat, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarStartPosition);
    new void Stop();
    new void Pause();
    new void Shutdown();
    void GetSourceAttributes(out IMFAttributes? ppAttributes);
    void GetStreamAttributes(uint dwStreamIdentifier, out IMFAttributes? ppAttributes);
    /// <summary>
    /// pManager is marshaled as a plain IUnknown pointer, and null can be passed.
    /// </summary>
    void SetD3DManager([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object? pManager);
}

/// <summary>Provides methods for adding and removing source buffers.</summary>
// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasourceextension
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("E467B94E-A713-4562-A802-816A42E9008A")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSourceExtension
{
    /// <summary>
    /// PreserveSig with an interface return: the runtime wraps the returned pointer in a runtime
    /// callable wrapper, or yields null for a null pointer, and no HRESULT is checked.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Media.MediaFoundation.IMFSourceBufferList? GetSourceBuffers();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Media.MediaFoundation.IMFSourceBufferList? GetActiveSourceBuffers();
    /// <summary>
    /// The ready state is returned directly as the enum value, with no exception path.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    MF_MSE_READY GetReadyState();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    double GetDuration();
    /// <summary>
    /// Unlike the PreserveSig GetDuration above, the setter checks its HRESULT and throws on
    /// failure.
    /// </summary>
    void SetDuration(double duration);
    /// <summary>
    /// type is a caller-owned BSTR; pNotify may be null, and the new buffer is returned through
    /// ppSourceBuffer.
    /// </summary>
    void AddSourceBuffer(global::Windows.Win32.Foundation.BSTR type, IMFSourceBufferNotify? pNotify, out IMFSourceBuffer? ppSourceBuffer);
    void RemoveSourceBuffer(IMFSourceBuffer? pSourceBuffer);
    /// <summary>
    /// Takes the error value that goes with the end of the stream; a failing HRESULT is thrown.
    /// </summary>
    void SetEndOfStream(MF_MSE_ERROR error);
    /// <summary>
    /// Returns the BOOL verdict directly, so any nonzero value means the type is supported and
    /// failures are not raised.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Foundation.BOOL IsTypeSupported(global::Windows.Win32.Foundation.BSTR type);
    /// <summary>
    /// Returns the buffer for dwStreamIndex directly, or null when the native pointer is null,
    /// without any exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    global::Windows.Win32.Media.MediaFoundation.IMFSourceBuffer? GetSourceBuffer(uint dwStreamIndex);
}

// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasourceextensionliveseekablerange
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("5D1ABFD6-450A-4D92-9EFC-D6B6CBC1F4DA")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSourceExtensionLiveSeekableRange
{
    /// <summary>
    /// Both bounds are passed as doubles by value; ClearLiveSeekableRange below removes whatever
    /// range was set here.
    /// </summary>
    void SetLiveSeekableRange(double start, double end);
    void ClearLiveSeekableRange();
}

// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasourceextensionnotify
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A7901327-05DD-4469-A7B7-0E01979E361D")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSourceExtensionNotify
{
    /// <summary>
    /// These three callbacks are PreserveSig void members, so an implementation returns nothing and
    /// the runtime checks no status.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void OnSourceOpen();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void OnSourceEnded();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void OnSourceClose();
}

// https://learn.microsoft.com/en-us/windows/desktop/api/mfidl/nn-mfidl-imfmediasourcepresentationprovider
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("0E1D600A-C9F3-442D-8C51-A42D2D49452F")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSourcePresentationProvider
{
    /// <summary>
    /// The descriptor parameter is nullable; a failing HRESULT is thrown.
    /// </summary>
    void ForceEndOfPresentation(IMFPresentationDescriptor? pPresentationDescriptor);
}

// https://learn.microsoft.com/en-us/windows/win32/api/mfidl/nn-mfidl-imfmediasourcetopologyprovider
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("0E1D6009-C9F3-442D-8C51-A42D2D49452F")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFMediaSourceTopologyProvider
{
    /// <summary>
    /// The topology comes back through ppTopology, and a failing HRESULT is thrown as an exception
    /// rather than leaving it null.
    /// </summary>
    void GetMediaSourceTopology(IMFPresentationDescriptor? pPresentationDescriptor, out IMFTopology? ppTopology);
}
