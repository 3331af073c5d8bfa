/*
 * Declares a COM view of a proxy that yields interface pointers to the remote object and to its
 * host. In both methods riid names the interface wanted, and ppv receives a raw pointer holding a
 * reference that the caller must release.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("994E23AD-1CC2-493C-B9FA-46F1CB040FA4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFRemoteProxy
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetRemoteObject([In] Guid* riid, out void* ppv);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetRemoteHost([In] Guid* riid, out void* ppv);
}
