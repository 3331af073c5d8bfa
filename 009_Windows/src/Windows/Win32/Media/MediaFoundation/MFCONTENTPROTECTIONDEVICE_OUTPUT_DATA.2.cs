/*
 * Lays out three uint counts, an HRESULT status, two 64-bit times and the OutputData field in the
 * order native code reads them.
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
public struct MFCONTENTPROTECTIONDEVICE_OUTPUT_DATA
{
    public uint PrivateDataByteCount;

    public uint MaxHWProtectionDataByteCount;

    public uint HWProtectionDataByteCount;

    /// <summary>
    /// Status is a 4-byte HRESULT at offset 12; a negative value means failure, and positive values
    /// other than 0 can still mean success.
    /// </summary>
    public HRESULT Status;

    /// <summary>
    /// The two longs sit at offsets 16 and 24 and OutputData at 32, with no padding between fields.
    /// </summary>
    public long TransportTimeInHundredsOfNanoseconds;

    public long ExecutionTimeInHundredsOfNanoseconds;

    public __byte_4 OutputData;
}
