/*
 * Holds a media engine error as a short code plus an extended HRESULT. The values are read and
 * written through paired getters and setters.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FC0E10D2-AB2A-4501-A951-06BB1075184C")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
public interface IMFMediaError
{
    /// <summary>
    /// Both getters use PreserveSig, so they hand the stored values straight back and cannot throw.
    /// GetExtendedErrorCode returns its HRESULT as data, not as the status of the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    ushort GetErrorCode();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.HRESULT GetExtendedErrorCode();
    /// <summary>
    /// The setter takes the MF_MEDIA_ENGINE_ERR enum, while the getter above returns a plain
    /// ushort.
    /// </summary>
    void SetErrorCode(MF_MEDIA_ENGINE_ERR error);
    void SetExtendedErrorCode(Windows.Win32.Foundation.HRESULT error);
}
