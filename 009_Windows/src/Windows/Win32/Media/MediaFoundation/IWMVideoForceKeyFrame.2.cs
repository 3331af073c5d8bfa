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
/// Calling from code not guarded for this Windows version triggers a platform-analyzer warning.
/// </summary>
[SupportedOSPlatform("windows5.1.2600")]
[ComImport, Guid("9F8496BE-5B9A-41B9-A9E8-F21CD80596C2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMVideoForceKeyFrame
{
    /// <summary>
    /// With no arguments, the call itself is the whole request; a failing HRESULT surfaces as an
    /// exception.
    /// </summary>
    void SetKeyFrame();
}
