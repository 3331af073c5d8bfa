/*
 * Declares the COM interface that controls how a video renderer shows video in a window. It covers
 * sizes, source and destination rectangles, aspect-ratio mode, border color, rendering flags, full
 * screen, repaint and a snapshot of the current frame. Most getters write through raw pointers to
 * caller-owned structs, so callers need unsafe code or fixed storage.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.Graphics.Gdi;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("A490B1E4-AB84-4D31-A1B2-181E03B1077A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoDisplayControl
    {
        unsafe void GetNativeVideoSize(SIZE* pszVideo, SIZE* pszARVideo);
        unsafe void GetIdealVideoSize(SIZE* pszMin, SIZE* pszMax);
        unsafe void SetVideoPosition(MFVideoNormalizedRect* pnrcSource, RECT* prcDest);
        unsafe void GetVideoPosition(MFVideoNormalizedRect* pnrcSource, RECT* prcDest);
        void SetAspectRatioMode(uint dwAspectRatioMode);
        void GetAspectRatioMode(out uint pdwAspectRatioMode);
        void SetVideoWindow(HWND hwndVideo);
        unsafe void GetVideoWindow(HWND* phwndVideo);
        void RepaintVideo();
        /// <summary>
        /// The native side writes a pointer to a newly allocated bitmap into pDib and its byte size
        /// into pcbDib. The caller then owns that buffer and frees it with CoTaskMemFree.
        /// </summary>
        unsafe void GetCurrentImage(BITMAPINFOHEADER* pBih, byte** pDib, out uint pcbDib, ref long pTimeStamp);
        void SetBorderColor(COLORREF Clr);
        unsafe void GetBorderColor(COLORREF* pClr);
        void SetRenderingPrefs(uint dwRenderFlags);
        void GetRenderingPrefs(out uint pdwRenderFlags);
        /// <summary>
        /// BOOL is the 32-bit Win32 boolean, not the one-byte .NET bool.
        /// </summary>
        void SetFullscreen(BOOL fFullscreen);
        unsafe void GetFullscreen(BOOL* pfFullscreen);
    }
}
