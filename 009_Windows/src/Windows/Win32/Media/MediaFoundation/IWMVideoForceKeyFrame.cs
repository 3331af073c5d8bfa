/*
 * Declares one parameterless COM call named for forcing a key frame. A failing HRESULT is raised
 * as an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("9F8496BE-5B9A-41B9-A9E8-F21CD80596C2")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMVideoForceKeyFrame
{
	void SetKeyFrame();
}
