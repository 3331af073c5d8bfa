/*
 * Declares the COM interface that extends the video mixer control with mixing preference flags.
 * .NET interop does not inherit base vtable slots, so the four base methods are redeclared first
 * in base order. The two new methods follow, and this order must not change.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("8459616D-966E-4930-B658-54FA7E5A16D3"), SupportedOSPlatform("windows6.1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoMixerControl2 : IMFVideoMixerControl
    {
        void SetStreamZOrder(uint dwStreamID, uint dwZ);
        void GetStreamZOrder(uint dwStreamID, out uint pdwZ);
        /// <summary>
        /// Output rectangles are normalized, so 0 to 1 on each axis spans the full output.
        /// </summary>
        unsafe void SetStreamOutputRect(uint dwStreamID, MFVideoNormalizedRect* pnrcOutput);
        unsafe void GetStreamOutputRect(uint dwStreamID, MFVideoNormalizedRect* pnrcOutput);
        void SetMixingPrefs(uint dwMixFlags);
        void GetMixingPrefs(out uint pdwMixFlags);
    }
}
