/*
 * Declares one COM call that switches sample extensions on or off. The flag is a Win32 BOOL, not a
 * .NET bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("9BCA9884-0604-4C2A-87DA-793FF4D586C3")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMSampleExtensionSupport
{
	void SetUseSampleExtensions(BOOL fUseExtensions);
}
