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

[SupportedOSPlatform("windows5.1.2600")]
[ComImport, Guid("352BB3BD-2D4D-4323-9E71-DCDCFBD53CA6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMVideoDecoderHurryup
{
    void SetHurryup(int lHurryup);

    /// <summary>
    /// ref int lets native code write into the caller's variable, which C# requires to be assigned
    /// first, so initialize it, for example to 0.
    /// </summary>
    unsafe void GetHurryup(ref int plHurryup);
}
