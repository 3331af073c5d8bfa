/*
 * Carries a requested sample time and duration. One side sets them, another reads them back, and
 * Clear drops them.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("56C294D0-753E-4260-8D61-A3D8820B1D54")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDesiredSample
{
    void GetDesiredSampleTimeAndDuration(out long phnsSampleTime, out long phnsSampleDuration);

    /// <summary>
    /// PreserveSig on a void method means the runtime maps no HRESULT here, so this call, like
    /// Clear below, raises no exception for a native failure.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void SetDesiredSampleTimeAndDuration(long hnsSampleTime, long hnsSampleDuration);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void Clear();
}
