/*
 * Gives a media engine web-page style hooks: it reports whether the load event should wait, and
 * links its audio to a web audio provider at a given sample rate. DisconnectWebAudio undoes that
 * link.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("BA2743A1-07E0-48EF-84B6-9A2ED023CA6C")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaEngineWebSupport
{
    /// <summary>
    /// Returns the BOOL directly under PreserveSig, so this call never raises an exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.BOOL ShouldDelayTheLoadEvent();
    /// <summary>
    /// The sample rate goes in as a uint, and the provider comes back through out. A failed HRESULT
    /// throws instead.
    /// </summary>
    void ConnectWebAudio(uint dwSampleRate, out IAudioSourceProvider ppSourceProvider);
    void DisconnectWebAudio();
}
