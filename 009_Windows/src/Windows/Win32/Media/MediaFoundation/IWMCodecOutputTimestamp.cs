/*
 * Declares one COM call that writes a codec's next output time into a caller's long passed by
 * reference. A failing HRESULT is raised as an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("B72ADF95-7ADC-4A72-BC05-577D8EA6BF68")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMCodecOutputTimestamp
{
	void GetNextOutputTime(ref long prtTime);
}
