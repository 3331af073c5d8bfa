/*
 * Describes a media engine used for media sharing. It repeats every IMFMediaEngine member with new
 * in native order, so only the final GetDevice adds a slot. Getters marked PreserveSig return the
 * native value directly and never throw; the rest turn a failed HRESULT into an exception.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("8D3CE1BF-2367-40E0-9EEE-40D377CC1B46")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
public interface IMFMediaSharingEngine : IMFMediaEngine
{
    new void GetError(out IMFMediaError ppError);
    new void SetErrorCode(MF_MEDIA_ENGINE_ERR error);
    new void SetSourceElements(IMFMediaEngineSrcElements pSrcElements);
    /// <summary>
    /// pUrl is a raw BSTR that the caller allocates and keeps ownership of.
    /// </summary>
    new void SetSource(Windows.Win32.Foundation.BSTR pUrl);
    /// <summary>
    /// The URL written through ppUrl is a BSTR that the caller frees with SysFreeString.
    /// </summary>
    new unsafe void GetCurrentSource(Windows.Win32.Foundation.BSTR* ppUrl);
    /// <summary>
    /// The network state comes back as a raw ushort, not an enum, so callers compare numeric codes.
    /// GetReadyState does the same.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new ushort GetNetworkState();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new MF_MEDIA_ENGINE_PRELOAD GetPreload();
    new void SetPreload(MF_MEDIA_ENGINE_PRELOAD Preload);
    /// <summary>
    /// GetBuffered, GetPlayed and GetSeekable each hand back an IMFMediaTimeRange through out.
    /// </summary>
    new void GetBuffered(out IMFMediaTimeRange ppBuffered);
    new void Load();
    /// <summary>
    /// The answer is written through pAnswer as an MF_MEDIA_ENGINE_CANPLAY value. type is a raw
    /// BSTR.
    /// </summary>
    new unsafe void CanPlayType(Windows.Win32.Foundation.BSTR type, MF_MEDIA_ENGINE_CANPLAY* pAnswer);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new ushort GetReadyState();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL IsSeeking();
    /// <summary>
    /// GetCurrentTime, GetStartTime and GetDuration return doubles directly, so no error can
    /// surface from these calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetCurrentTime();
    /// <summary>
    /// Starts a seek to seekTime. IsSeeking reports whether a seek is in progress.
    /// </summary>
    new void SetCurrentTime(double seekTime);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetStartTime();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetDuration();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.BOOL IsPaused();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new double GetDefaultPlaybackRate();
    /// <summary>
    /// The default rate and the current rate are kept apart: SetDefaultPlaybackRate and
    /// SetPlaybackRate each set only their own value.
    /// </summary>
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
    /// <summary>
    /// BOOL is the four-byte Win32 boolean, so any nonzero value counts as true. The same applies
    /// to SetLoop and SetMuted.
    /// </summary>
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
    /// cx and cy are optional pointers, and either may be null when only one value is wanted.
    /// GetVideoAspectRatio works the same way.
    /// </summary>
    new unsafe void GetNativeVideoSize([global::System.Runtime.InteropServices.Optional] uint* cx, [global::System.Runtime.InteropServices.Optional] uint* cy);
    new unsafe void GetVideoAspectRatio([global::System.Runtime.InteropServices.Optional] uint* cx, [global::System.Runtime.InteropServices.Optional] uint* cy);
    new void Shutdown();
    /// <summary>
    /// pDstSurf is passed as a bare IUnknown. pSrc and pBorderClr may be null, while pDst must
    /// point at a RECT.
    /// </summary>
    new unsafe void TransferVideoFrame([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDstSurf, [global::System.Runtime.InteropServices.Optional] MFVideoNormalizedRect* pSrc, Windows.Win32.Foundation.RECT* pDst, [global::System.Runtime.InteropServices.Optional] MFARGB* pBorderClr);
    /// <summary>
    /// Writes a presentation timestamp through pPts as a 64-bit value.
    /// </summary>
    new void OnVideoStreamTick(out long pPts);
    /// <summary>
    /// This is the one slot the interface adds. It fills a DEVICE_INFO that the caller supplies.
    /// </summary>
    new unsafe void GetDevice(DEVICE_INFO* pDevice);
}
