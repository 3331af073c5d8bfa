/*
 * Declares a COM callback whose Invoke receives the HRESULT as a plain value along with an
 * optional result object. A failed remote operation therefore arrives as data, not as an
 * exception.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("A27003D0-2354-4F2A-8D6A-AB7CFF15437E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFRemoteAsyncCallback
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Invoke([In] HRESULT hr, [In, MarshalAs(UnmanagedType.IUnknown)] object? pRemoteResult);
}
