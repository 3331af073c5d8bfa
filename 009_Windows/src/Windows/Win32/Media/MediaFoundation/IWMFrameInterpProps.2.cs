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

[ComImport, Guid("4C06BB9B-626C-4614-8329-CC6A21B93FA0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMFrameInterpProps
{
    /// <summary>
    /// The rate travels as two ints, lFrameRate and lScale, each passed through unchanged.
    /// </summary>
    void SetFrameRateIn(int lFrameRate, int lScale);

    void SetFrameRateOut(int lFrameRate, int lScale);

    /// <summary>
    /// BOOL is the 4-byte Win32 boolean, not the 1-byte C# bool.
    /// </summary>
    void SetFrameInterpEnabled(BOOL bFIEnabled);

    void SetComplexityLevel(int iComplexity);
}
