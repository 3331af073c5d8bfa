/*
 * Declares a COM interface through which managed code passes one 32-bit integer to a native
 * object; the runtime reaches that object's implementation through the interface GUID on the
 * attribute line.
 */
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

[ComImport, Guid("776C93B3-B72D-4508-B6D0-208785F553E7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMColorLegalizerProps
{
    /// <summary>
    /// A failing HRESULT from the native side becomes a .NET exception, because the void signature
    /// hides it.
    /// </summary>
    void SetColorLegalizerQuality(int lquality);
}
