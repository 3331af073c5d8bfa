/*
 * Declares a COM factory that creates an object of the class named by clsid, either from a URL or
 * from an existing object. In both methods riid picks the interface and pAttributes, which may be
 * null, configures the object. ppvObject receives a raw interface pointer that the caller owns and
 * must release.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("E7FE2E12-661C-40DA-92F9-4F002AB67627"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
public interface IMFReadWriteClassFactory
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void CreateInstanceFromURL([In] Guid* clsid, [In] PCWSTR pwszURL, [In, Optional, MarshalAs(UnmanagedType.Interface)] IMFAttributes pAttributes, [In] Guid* riid, out void* ppvObject);

	/// <summary>
	/// punkObject is marshaled as IUnknown, so any COM object can be passed as the source to build
	/// on.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void CreateInstanceFromObject([In] Guid* clsid, [In, MarshalAs(UnmanagedType.IUnknown)] object punkObject, [In, Optional, MarshalAs(UnmanagedType.Interface)] IMFAttributes pAttributes, [In] Guid* riid, out void* ppvObject);
}
