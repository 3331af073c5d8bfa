/*
 * Declares the COM interface that takes an output target and a transcode profile, then reports a
 * sink description. The target is either a file name or a byte-stream activation object, and
 * GetSinkInfo fills the struct given by its out parameter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("8CFFCD2E-5A03-4A3A-AFF7-EDCD107C620E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFTranscodeSinkInfoProvider
    {
        /// <summary>
        /// PCWSTR is a raw pointer to a null-terminated UTF-16 string, so the caller keeps that
        /// memory alive and fixed for the call.
        /// </summary>
        void SetOutputFile(PCWSTR pwszFileName);
        void SetOutputByteStream(IMFActivate pByteStreamActivate);
        void SetProfile(IMFTranscodeProfile pProfile);
        void GetSinkInfo(out MF_TRANSCODE_SINK_INFO pSinkInfo);
    }
}
