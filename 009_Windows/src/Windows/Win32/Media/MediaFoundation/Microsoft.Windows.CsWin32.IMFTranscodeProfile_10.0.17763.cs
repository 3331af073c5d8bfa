/*
 * Binds the COM interface that holds three attribute stores for a transcode: audio, video and
 * container settings. Each setter takes an attribute set and its matching getter hands one back
 * through out. The declaration order fixes the vtable slots, so the six methods must stay in this
 * order.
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
    [ComImport, Guid("4ADFDBA3-7AB0-4953-A62B-461E7FF3DA1E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFTranscodeProfile
    {
        /// <summary>
        /// [Optional] lets null pass to native code. Because the method returns void, a failing
        /// HRESULT is raised as an exception.
        /// </summary>
        void SetAudioAttributes([Optional] IMFAttributes? pAttrs);
        void GetAudioAttributes(out IMFAttributes? ppAttrs);
        void SetVideoAttributes([Optional] IMFAttributes? pAttrs);
        void GetVideoAttributes(out IMFAttributes? ppAttrs);
        void SetContainerAttributes([Optional] IMFAttributes? pAttrs);
        void GetContainerAttributes(out IMFAttributes? ppAttrs);
    }
}
