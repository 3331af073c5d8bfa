/*
 * Declares the COM interface that exposes a list of output trust authorities by count and index,
 * plus a flag for whether the output is final. Read the count first and keep each index below it.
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
    [ComImport, Guid("D19F8E95-B126-4446-890C-5DCB7AD71453"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFTrustedOutput
    {
        void GetOutputTrustAuthorityCount(out uint pcOutputTrustAuthorities);
        void GetOutputTrustAuthorityByIndex(uint dwIndex, out IMFOutputTrustAuthority? ppauthority);
        /// <summary>
        /// The result is written through a BOOL pointer, so the caller must point it at writable
        /// storage.
        /// </summary>
        unsafe void IsFinal(BOOL* pfIsFinal);
    }
}
