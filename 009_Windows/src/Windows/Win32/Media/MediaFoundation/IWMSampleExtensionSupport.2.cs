using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Media.Audio;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.KernelStreaming;
using Windows.Win32.Storage.Packaging.Appx;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.ComponentServices;
using Windows.Win32.System.DeviceQuery;
using Windows.Win32.System.Ole;
using Windows.Win32.System.Variant;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// The platform analyzer warns when this interface is used from code not checked for the named
/// Windows version.
/// </summary>
[SupportedOSPlatform("windows5.1.2600")]
[ComImport, Guid("9BCA9884-0604-4C2A-87DA-793FF4D586C3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMSampleExtensionSupport
{
    /// <summary>
    /// Any failing HRESULT is thrown as an exception.
    /// </summary>
    void SetUseSampleExtensions(BOOL fUseExtensions);
}
