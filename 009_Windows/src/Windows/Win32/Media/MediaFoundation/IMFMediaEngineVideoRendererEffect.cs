/*
 * Attaches an effect to a media engine's video renderer or removes it. SetEffect marshals its
 * argument as a bare IUnknown pointer, so any COM object can be passed. ClearEffect takes no
 * argument.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6BDF1188-6EC8-44FF-8CCC-BFCA0D12AFA3")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaEngineVideoRendererEffect
{
    void SetEffect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pEffect);
    void ClearEffect();
}
