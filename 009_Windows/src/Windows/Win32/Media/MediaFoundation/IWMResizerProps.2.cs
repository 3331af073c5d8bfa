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
[ComImport, Guid("57665D4C-0414-4FAA-905B-10E546F81C33"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMResizerProps
{
    void SetResizerQuality(int lquality);

    void SetInterlaceMode(int lmode);

    void SetClipRegion(int lClipOriXSrc, int lClipOriYSrc, int lClipWidthSrc, int lClipHeightSrc);

    /// <summary>
    /// The first four ints describe the source and the last four the destination, each in
    /// SetClipRegion's order of origin X, origin Y, width, height.
    /// </summary>
    void SetFullCropRegion(int lClipOriXSrc, int lClipOriYSrc, int lClipWidthSrc, int lClipHeightSrc, int lClipOriXDst, int lClipOriYDst, int lClipWidthDst, int lClipHeightDst);

    /// <summary>
    /// Mirrors SetFullCropRegion's order; C# requires each ref variable to be assigned before the
    /// call, and the native side writes its results into them.
    /// </summary>
    void GetFullCropRegion(ref int lClipOriXSrc, ref int lClipOriYSrc, ref int lClipWidthSrc, ref int lClipHeightSrc, ref int lClipOriXDst, ref int lClipOriYDst, ref int lClipWidthDst, ref int lClipHeightDst);
}
