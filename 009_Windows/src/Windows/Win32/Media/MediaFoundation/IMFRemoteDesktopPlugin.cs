/*
 * Declares a COM view with a single method, UpdateTopology, which hands a Media Foundation
 * topology to the plugin object.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("1CDE6309-CAE0-4940-907E-C1EC9C3D1D4A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFRemoteDesktopPlugin
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void UpdateTopology([In, MarshalAs(UnmanagedType.Interface)] IMFTopology pTopology);
}
