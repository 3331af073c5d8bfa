/*
 * Extends the stream-count interface with configuration flags, limited to Windows 7 and later by
 * its SupportedOSPlatform attribute. Both inherited methods are redeclared with new ahead of
 * SetConfigPrefs and GetConfigPrefs, since the interop vtable follows this interface's own
 * declaration order.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("AEA36028-796D-454F-BEEE-B48071E24304")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IEVRFilterConfigEx : IEVRFilterConfig
{
    new void SetNumberOfStreams(uint dwMaxStreams);

    new void GetNumberOfStreams(out uint pdwMaxStreams);

    void SetConfigPrefs(uint dwConfigFlags);

    void GetConfigPrefs(out uint pdwConfigFlags);
}
