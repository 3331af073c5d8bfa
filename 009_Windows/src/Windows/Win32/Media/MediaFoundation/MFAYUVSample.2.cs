/*
 * Holds one 4-byte sample with bytes ordered Cr, Cb, Y, then alpha; native code reading the same
 * memory sees them in that order.
 */
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D11;
using Windows.Win32.Graphics.Direct3D12;
using Windows.Win32.Graphics.Dxgi;
using Windows.Win32.Graphics.Dxgi.Common;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Media.Audio;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.KernelStreaming;
using Windows.Win32.Security;
using Windows.Win32.Security.Cryptography;
using Windows.Win32.Security.Credentials;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.ComponentServices;
using Windows.Win32.System.DeviceQuery;
using Windows.Win32.System.ParallelPrograms;
using Windows.Win32.System.Pipes;
using Windows.Win32.System.Threading;
using Windows.Win32.System.Variant;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MFAYUVSample
{
    /// <summary>
    /// Read as a little-endian uint the bytes give 0xAAYYCbCr, so Cr 0x80, Cb 0x80, Y 0x10 and
    /// alpha 0xFF yield 0xFF108080.
    /// </summary>
    public byte bCrValue;

    public byte bCbValue;

    public byte bYValue;

    public byte bSampleAlpha8;
}
