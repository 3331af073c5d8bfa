/*
 * Declares a COM interface that sets and reads whether a stream is active. The setter takes a BOOL
 * by value, while the getter writes one through a raw pointer that must point at valid storage.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("D0CFE38B-93E7-4772-8957-0400C49A4485")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IEVRVideoStreamControl
{
    void SetStreamActiveState(global::Windows.Win32.Foundation.BOOL fActive);

    unsafe void GetStreamActiveState(global::Windows.Win32.Foundation.BOOL* lpfActive);
}
