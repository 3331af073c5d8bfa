/*
 * Declares the COM contract for querying the cross-origin rules of a network media source: the
 * policy in force, the origin the source was loaded from, and whether a given URL shares that
 * origin.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.Runtime.InteropServices.Guid("BC2B7D44-A72D-49D5-8376-1480DEE58B22")]
public interface IMFNetCrossOriginSupport
{
    unsafe void GetCrossOriginPolicy(MF_CROSS_ORIGIN_POLICY* pPolicy);
    /// <summary>
    /// The caller receives a native string buffer through the pointer and must free it.
    /// </summary>
    unsafe void GetSourceOrigin(global::Windows.Win32.Foundation.PWSTR* wszSourceOrigin);
    unsafe void IsSameOrigin(global::Windows.Win32.Foundation.PCWSTR wszURL, global::Windows.Win32.Foundation.BOOL* pfIsSameOrigin);
}
