/*
 * Declares the COM interface that initializes a video renderer with a mixer transform and a
 * presenter. Both parameters are marked Optional and nullable, so null can be passed for either
 * one.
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
    [ComImport, Guid("DFDFD197-A9CA-43D8-B341-6AF3503792CD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoRenderer
    {
        void InitializeRenderer([Optional] IMFTransform? pVideoMixer, [Optional] IMFVideoPresenter? pVideoPresenter);
    }
}
