/*
 * Declares a COM interface with two queries that each write a BOOL through a caller-supplied
 * pointer, plus a setter taking a 32-bit value and one taking a BOOL. The declaration order must
 * match the native vtable after IUnknown.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("83A4CE40-7710-494B-A893-A472049AF630")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IEVRTrustedVideoPlugin
{
    unsafe void IsInTrustedVideoMode(global::Windows.Win32.Foundation.BOOL* pYes);

    unsafe void CanConstrict(global::Windows.Win32.Foundation.BOOL* pYes);

    void SetConstriction(uint dwKPix);

    void DisableImageExport(global::Windows.Win32.Foundation.BOOL bDisable);
}
