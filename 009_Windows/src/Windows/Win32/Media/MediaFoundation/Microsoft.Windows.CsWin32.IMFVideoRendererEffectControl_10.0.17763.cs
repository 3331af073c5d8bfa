/*
 * Declares the COM interface that is handed an app service connection object. The connection is
 * marshaled as a plain IUnknown-based object and is not marked nullable, so callers pass a real
 * object.
 */
using System;
using System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("604D33D7-CF23-41D5-8224-5BBBB1A87475"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoRendererEffectControl
    {
        void OnAppServiceConnectionEstablished([MarshalAs(UnmanagedType.IUnknown)] object pAppServiceConnection);
    }
}
