/*
 * Extends IMFAsyncResult with state, status and object accessors plus one call that hands back an
 * object as its return value; lacking ComImport and a Guid, it is an ordinary .NET interface.
 */
using System.Runtime.InteropServices;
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
public interface MFASYNCRESULT : IMFAsyncResult
{
    /// <summary>
    /// State arrives through an out object marshalled as IUnknown, so callers cast it to the
    /// interface they need.
    /// </summary>
    void GetState([MarshalAs(UnmanagedType.IUnknown)] out object ppunkState);

    /// <summary>
    /// new hides the inherited GetStatus; calls through this type bind here, and one public
    /// implementing method can satisfy both.
    /// </summary>
    new void GetStatus();

    void SetStatus(HRESULT hrStatus);

    void GetObject([MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    [return: MarshalAs(UnmanagedType.IUnknown)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    object GetStateNoAddRef();
}
