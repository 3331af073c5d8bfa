/*
 * Exposes the stream-active query of IEVRVideoStreamControl as an out BOOL by pinning the caller's
 * variable for the native call.
 */
namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IEVRVideoStreamControl"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IEVRVideoStreamControl_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IEVRVideoStreamControl.GetStreamActiveState" />
    public static unsafe void GetStreamActiveState(this global::Windows.Win32.Media.MediaFoundation.IEVRVideoStreamControl @this, out global::Windows.Win32.Foundation.BOOL lpfActive)
    {
        // Pins the out flag; it is written only by the native call.
        fixed (global::Windows.Win32.Foundation.BOOL* lpfActive2 = &lpfActive)
        {
            @this.GetStreamActiveState(lpfActive2);
        }
    }
}
