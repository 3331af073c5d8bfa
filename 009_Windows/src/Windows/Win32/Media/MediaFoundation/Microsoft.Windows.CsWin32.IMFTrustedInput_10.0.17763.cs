/*
 * Declares the COM interface that returns an input trust authority for a given stream. The riid
 * pointer names the interface wanted. The result comes back as a plain IUnknown-based object,
 * which the caller casts to that interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("542612C4-A1B8-4632-B521-DE11EA64A0B0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFTrustedInput
    {
        unsafe void GetInputTrustAuthority(uint dwStreamID, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppunkObject);
    }
}
