/*
 * Declares a COM interface for a playback object. It covers transport control (play, pause, stop,
 * frame step), position and rate, media item creation and selection, and audio volume, balance and
 * mute. It also covers video sizing, source rectangle, aspect mode, window and border color, plus
 * effect insertion and shutdown. Positions and durations travel as a position-type GUID paired
 * with a PROPVARIANT value. Declaration order matches the native vtable, and every method throws
 * on a failing HRESULT.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Hpc;
using global::Windows.Win32.System.Power;
using global::Windows.Win32.System.SystemServices;
using global::Windows.Win32.System.Threading;
using global::Windows.Win32.UI.Shell.PropertiesSystem;
using static global::Windows.Win32.Win32PInvoke;
namespace Windows.Win32.Media.MediaFoundation
{
	[ComImport()]
	[Guid("A714590A-58AF-430A-85BF-44F5EC838D85")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.1")]
	public interface IMFPMediaPlayer
	{
		void Play();
		void Pause();
		void Stop();
		void FrameStep();
		/// <summary>
		/// The GUID selects how pvPositionValue is interpreted. The PROPVARIANT is passed by
		/// read-only reference, so the native side sees the caller's struct directly.
		/// </summary>
		unsafe void SetPosition(Guid* guidPositionType, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvPositionValue);
		unsafe void GetPosition(Guid* guidPositionType, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvPositionValue);
		unsafe void GetDuration(Guid* guidPositionType, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvDurationValue);
		void SetRate(float flRate);
		void GetRate(out float pflRate);
		/// <summary>
		/// fForwardDirection chooses which direction's range is reported. Both bounds come back
		/// together as floats.
		/// </summary>
		void GetSupportedRates(BOOL fForwardDirection, out float pflSlowestRate, out float pflFastestRate);
		unsafe void GetState(MFP_MEDIAPLAYER_STATE* peState);
		/// <summary>
		/// fSync selects synchronous creation. ppMediaItem is optional and typed as a raw unmanaged
		/// interface pointer, so a returned item is not wrapped or reference-managed by the
		/// runtime. dwUserData is stored with the item.
		/// </summary>
		unsafe void CreateMediaItemFromURL(PCWSTR pwszURL, BOOL fSync, nuint dwUserData, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFPMediaItem_unmanaged** ppMediaItem);
		unsafe void CreateMediaItemFromObject([MarshalAs(UnmanagedType.IUnknown)] object pIUnknownObj, BOOL fSync, nuint dwUserData, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFPMediaItem_unmanaged** ppMediaItem);
		void SetMediaItem(global::Windows.Win32.Media.MediaFoundation.IMFPMediaItem pIMFPMediaItem);
		void ClearMediaItem();
		void GetMediaItem(out global::Windows.Win32.Media.MediaFoundation.IMFPMediaItem ppIMFPMediaItem);
		void GetVolume(out float pflVolume);
		void SetVolume(float flVolume);
		void GetBalance(out float pflBalance);
		void SetBalance(float flBalance);
		unsafe void GetMute(BOOL* pfMute);
		void SetMute(BOOL fMute);
		/// <summary>
		/// Either SIZE pointer may be null when only one of the two sizes is wanted.
		/// </summary>
		unsafe void GetNativeVideoSize([Optional] SIZE* pszVideo, [Optional] SIZE* pszARVideo);
		unsafe void GetIdealVideoSize([Optional] SIZE* pszMin, [Optional] SIZE* pszMax);
		/// <summary>
		/// The rectangle is passed by pointer as a normalized rectangle structure. The caller's
		/// struct must stay fixed in memory for the call.
		/// </summary>
		unsafe void SetVideoSourceRect(MFVideoNormalizedRect* pnrcSource);
		unsafe void GetVideoSourceRect(MFVideoNormalizedRect* pnrcSource);
		void SetAspectRatioMode(uint dwAspectRatioMode);
		void GetAspectRatioMode(out uint pdwAspectRatioMode);
		unsafe void GetVideoWindow(HWND* phwndVideo);
		void UpdateVideo();
		/// <summary>
		/// COLORREF is passed by value here, while GetBorderColor writes one through a pointer.
		/// </summary>
		void SetBorderColor(COLORREF Clr);
		unsafe void GetBorderColor(COLORREF* pClr);
		/// <summary>
		/// The effect crosses as a bare IUnknown pointer. fOptional is a 32-bit BOOL, not a managed
		/// bool.
		/// </summary>
		void InsertEffect([MarshalAs(UnmanagedType.IUnknown)] object pEffect, BOOL fOptional);
		void RemoveEffect([MarshalAs(UnmanagedType.IUnknown)] object pEffect);
		void RemoveAllEffects();
		/// <summary>
		/// Shutdown occupies the last vtable slot; any new method must be declared after it.
		/// </summary>
		void Shutdown();
	}
}
