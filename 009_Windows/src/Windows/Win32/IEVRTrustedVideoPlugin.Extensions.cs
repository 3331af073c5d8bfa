/*
 * Turns the BOOL-pointer queries of IEVRTrustedVideoPlugin into out BOOL parameters. Each method
 * pins the caller's variable and lets the native call write the answer into it.
 */
namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IEVRTrustedVideoPlugin"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IEVRTrustedVideoPlugin_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IEVRTrustedVideoPlugin.IsInTrustedVideoMode" />
    public static unsafe void IsInTrustedVideoMode(this global::Windows.Win32.Media.MediaFoundation.IEVRTrustedVideoPlugin @this, out global::Windows.Win32.Foundation.BOOL pYes)
    {
        // Pins the out flag so the native call can store its answer directly in the caller's
        // variable.
        fixed (global::Windows.Win32.Foundation.BOOL* pYes2 = &pYes)
        {
            @this.IsInTrustedVideoMode(pYes2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IEVRTrustedVideoPlugin.CanConstrict" />
    public static unsafe void CanConstrict(this global::Windows.Win32.Media.MediaFoundation.IEVRTrustedVideoPlugin @this, out global::Windows.Win32.Foundation.BOOL pYes)
    {
        // Same pattern: the caller's out BOOL is written in place.
        fixed (global::Windows.Win32.Foundation.BOOL* pYes2 = &pYes)
        {
            @this.CanConstrict(pYes2);
        }
    }
}
