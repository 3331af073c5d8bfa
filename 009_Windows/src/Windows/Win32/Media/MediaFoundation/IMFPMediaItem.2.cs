/*
 * Declares a COM interface for one media item owned by a player. It gives access to the owning
 * player, source URL and underlying object, plus a caller-defined pointer-sized value. It also
 * covers start and stop positions, audio and video presence, and duration. Per-stream selection,
 * attributes and sinks are addressed by a zero-based stream index whose upper bound comes from
 * GetNumberOfStreams. Metadata is returned as a property store. Every method throws on a failing
 * HRESULT.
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
	[Guid("90EB3E6B-ECBF-45CC-B1DA-C6FE3EA70D57")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.1")]
	public interface IMFPMediaItem
	{
		void GetMediaPlayer(out global::Windows.Win32.Media.MediaFoundation.IMFPMediaPlayer ppMediaPlayer);
		/// <summary>
		/// The URL string is allocated by native code and handed back through the pointer. No
		/// marshaler frees it, so the caller owns that memory.
		/// </summary>
		unsafe void GetURL(PWSTR* ppwszURL);
		void GetObject([MarshalAs(UnmanagedType.IUnknown)] out object ppIUnknown);
		/// <summary>
		/// The user data is a pointer-sized value stored with the item and returned unchanged. It
		/// is 4 bytes in a 32-bit process and 8 in a 64-bit one.
		/// </summary>
		void GetUserData(out nuint pdwUserData);
		void SetUserData(nuint dwUserData);
		/// <summary>
		/// All four pointers are optional, so a caller wanting only the start position can pass
		/// null for both stop arguments.
		/// </summary>
		unsafe void GetStartStopPosition([Optional] Guid* pguidStartPositionType, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStartValue, [Optional] Guid* pguidStopPositionType, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStopValue);
		unsafe void SetStartStopPosition([Optional] Guid* pguidStartPositionType, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStartValue, [Optional] Guid* pguidStopPositionType, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pvStopValue);
		unsafe void HasVideo([Optional] BOOL* pfHasVideo, [Optional] BOOL* pfSelected);
		unsafe void HasAudio([Optional] BOOL* pfHasAudio, [Optional] BOOL* pfSelected);
		unsafe void IsProtected(BOOL* pfProtected);
		/// <summary>
		/// The PROPVARIANT is filled by native code. Any memory it references belongs to the caller
		/// once the call returns.
		/// </summary>
		unsafe void GetDuration(Guid* guidPositionType, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvDurationValue);
		void GetNumberOfStreams(out uint pdwStreamCount);
		/// <summary>
		/// dwStreamIndex must lie below the count from GetNumberOfStreams. With three streams,
		/// valid indexes are 0 to 2.
		/// </summary>
		unsafe void GetStreamSelection(uint dwStreamIndex, BOOL* pfEnabled);
		void SetStreamSelection(uint dwStreamIndex, BOOL fEnabled);
		unsafe void GetStreamAttribute(uint dwStreamIndex, Guid* guidMFAttribute, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
		unsafe void GetPresentationAttribute(Guid* guidMFAttribute, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
		void GetCharacteristics(out uint pCharacteristics);
		/// <summary>
		/// Passing null for pMediaSink is allowed by the Optional marking. The sink is marshaled as
		/// a plain IUnknown pointer.
		/// </summary>
		void SetStreamSink(uint dwStreamIndex, [Optional] [MarshalAs(UnmanagedType.IUnknown)] object pMediaSink);
		void GetMetadata(out global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore ppMetadataStore);
	}
}
