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
/// Calls from code not guarded for this Windows version draw a platform-compatibility analyzer
/// warning.
/// </summary>
[SupportedOSPlatform("windows5.1.2600")]
[ComImport, Guid("E7E9984F-F09F-4DA4-903F-6E2E0EFE56B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMResamplerProps
{
    void SetHalfFilterLength(int lhalfFilterLen);

    /// <summary>
    /// ref float passes the address of the caller's float, for example ref values[0] of a float
    /// array, and the runtime keeps that location fixed during the call.
    /// </summary>
    unsafe void SetUserChannelMtx(ref float userChannelMtx);
}
