/*
 * Packs two sizes, a pointer with a uint, three further ulongs and a float into one struct for
 * native code.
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
public struct MFBYTESTREAM_BUFFERING_PARAMS
{
    public ulong cbTotalFileSize;

    public ulong cbPlayableDataSize;

    /// <summary>
    /// The pointer holds no managed reference, so the struct stays unmanaged; the memory it points
    /// to must stay valid and unmoved while native code may read it.
    /// </summary>
    public unsafe MF_LEAKY_BUCKET_PAIR* prgBuckets;

    /// <summary>
    /// In a 64-bit process 4 padding bytes follow this uint so the next ulong starts at offset 32,
    /// and the whole struct spans 64 bytes.
    /// </summary>
    public uint cBuckets;

    public ulong qwNetBufferingTime;

    public ulong qwExtraBufferingTimeDuringSeek;

    public ulong qwPlayDuration;

    public float dRate;
}
