/*
 * Declares a COM interface that lists DXVA2 surface types one index at a time and selects one with
 * SetSurfaceType. The query writes its result through a caller-supplied pointer.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("B7F916DD-DB3B-49C1-84D7-E45EF99EC726")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirectXVideoMemoryConfiguration
{
    unsafe void GetAvailableSurfaceTypeByIndex(uint dwTypeIndex, DXVA2_SurfaceType* pdwType);

    void SetSurfaceType(DXVA2_SurfaceType dwType);
}
