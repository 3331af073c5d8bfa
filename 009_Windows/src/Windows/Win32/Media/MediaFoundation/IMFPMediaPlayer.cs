/*
 * Declares the MFPlay player: transport control, position and rate, creation and assignment of
 * media items, volume, balance and mute, video sizing and window settings, and effects. Positions
 * and durations are a PROPVARIANT in the time format named by a GUID. Media items are created from
 * a URL or an existing object and then set as the current item before playback, and Shutdown ends
 * the player.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.Runtime.InteropServices.Guid("A714590A-58AF-430A-85BF-44F5EC838D85")]
public interface IMFPMediaPlayer
{
    void Play();
    void Pause();
    void Stop();
    void FrameStep();
    unsafe void SetPosition(global::System.Guid* guidPositionType, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvPositionValue);
    unsafe void GetPosition(global::System.Guid* guidPositionType, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvPositionValue);
    unsafe void GetDuration(global::System.Guid* guidPositionType, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvDurationValue);
    void SetRate(float flRate);
    void GetRate(out float pflRate);
    /// <summary>
    /// fForwardDirection selects forward or reverse playback; the two outputs bound the rates
    /// SetRate accepts in that direction.
    /// </summary>
    void GetSupportedRates(global::Windows.Win32.Foundation.BOOL fForwardDirection, out float pflSlowestRate, out float pflFastestRate);
    unsafe void GetState(MFP_MEDIAPLAYER_STATE* peState);
    /// <summary>
    /// With fSync TRUE the call blocks and returns the item through ppMediaItem as a raw pointer
    /// the caller must release; with fSync FALSE the item arrives later through the player
    /// callback. dwUserData is stored on the item.
    /// </summary>
    unsafe void CreateMediaItemFromURL(global::Windows.Win32.Foundation.PCWSTR pwszURL, global::Windows.Win32.Foundation.BOOL fSync, nuint dwUserData, [global::System.Runtime.InteropServices.Optional] IMFPMediaItem_unmanaged** ppMediaItem);
    /// <summary>
    /// Takes any COM object as the source; the fSync, dwUserData and ppMediaItem rules match those
    /// of CreateMediaItemFromURL.
    /// </summary>
    unsafe void CreateMediaItemFromObject([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIUnknownObj, global::Windows.Win32.Foundation.BOOL fSync, nuint dwUserData, [global::System.Runtime.InteropServices.Optional] IMFPMediaItem_unmanaged** ppMediaItem);
    void SetMediaItem(IMFPMediaItem pIMFPMediaItem);
    void ClearMediaItem();
    void GetMediaItem(out IMFPMediaItem ppIMFPMediaItem);
    void GetVolume(out float pflVolume);
    /// <summary>
    /// flVolume ranges from 0.0, silent, to 1.0, full volume.
    /// </summary>
    void SetVolume(float flVolume);
    void GetBalance(out float pflBalance);
    void SetBalance(float flBalance);
    unsafe void GetMute(global::Windows.Win32.Foundation.BOOL* pfMute);
    void SetMute(global::Windows.Win32.Foundation.BOOL fMute);
    unsafe void GetNativeVideoSize([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.SIZE* pszVideo, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.SIZE* pszARVideo);
    unsafe void GetIdealVideoSize([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.SIZE* pszMin, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.SIZE* pszMax);
    /// <summary>
    /// MFVideoNormalizedRect uses coordinates from 0.0 to 1.0, so a left of 0.5 and a right of 1.0
    /// shows the right half of the frame.
    /// </summary>
    unsafe void SetVideoSourceRect(MFVideoNormalizedRect* pnrcSource);
    unsafe void GetVideoSourceRect(MFVideoNormalizedRect* pnrcSource);
    void SetAspectRatioMode(uint dwAspectRatioMode);
    void GetAspectRatioMode(out uint pdwAspectRatioMode);
    unsafe void GetVideoWindow(global::Windows.Win32.Foundation.HWND* phwndVideo);
    void UpdateVideo();
    void SetBorderColor(global::Windows.Win32.Foundation.COLORREF Clr);
    unsafe void GetBorderColor(global::Windows.Win32.Foundation.COLORREF* pClr);
    void InsertEffect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pEffect, global::Windows.Win32.Foundation.BOOL fOptional);
    void RemoveEffect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pEffect);
    void RemoveAllEffects();
    void Shutdown();
}
