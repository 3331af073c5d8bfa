/*
 * Creates IMFMediaSharingEngine objects.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("524D2BC4-B2B1-4FE5-8FAC-FA4E4512B4E0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
public interface IMFMediaSharingEngineClassFactory
{
    /// <summary>
    /// dwFlags and pAttr configure the new engine, which comes back through ppEngine. A failed
    /// HRESULT throws instead.
    /// </summary>
    void CreateInstance(uint dwFlags, IMFAttributes pAttr, out IMFMediaSharingEngine ppEngine);
}
