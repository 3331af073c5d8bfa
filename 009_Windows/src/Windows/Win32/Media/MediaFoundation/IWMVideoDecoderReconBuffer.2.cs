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
[ComImport, Guid("45BDA2AC-88E2-4923-98BA-3949080711A3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMVideoDecoderReconBuffer
{
    /// <summary>
    /// The size comes back through ref uint, so the caller's variable must be assigned before the
    /// call.
    /// </summary>
    void GetReconstructedVideoFrameSize(ref uint pdwSize);

    /// <summary>
    /// Like Set below, this takes the caller's buffer as an input; MarshalAs Interface passes it as
    /// a COM interface pointer.
    /// </summary>
    void GetReconstructedVideoFrame([MarshalAs(UnmanagedType.Interface)] global::Windows.Win32.Media.DxMediaObjects.IMediaBuffer pBuf);

    void SetReconstructedVideoFrame([MarshalAs(UnmanagedType.Interface)] global::Windows.Win32.Media.DxMediaObjects.IMediaBuffer pBuf);
}
