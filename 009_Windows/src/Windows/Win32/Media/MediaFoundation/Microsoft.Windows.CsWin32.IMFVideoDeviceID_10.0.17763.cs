/*
 * Declares the COM interface that reports a video device identifier as a GUID. GetDeviceID writes
 * the GUID through a pointer, so the caller passes the address of a Guid it owns, such as &id on a
 * local.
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
    [ComImport, Guid("A38D9567-5A9C-4F3C-B293-8EB415B279BA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoDeviceID
    {
        unsafe void GetDeviceID(Guid* pDeviceID);
    }
}
