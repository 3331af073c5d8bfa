/*
 * Declares the managed COM view of a Media Foundation plugin-control object. For each plugin type
 * it records which class is preferred for a selector string, which classes are disabled, and an
 * overall policy. None of the methods returns a value, so a failing HRESULT from the native side
 * is raised as an exception rather than handed back as a code.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("C6982083-3DDC-45CB-AF5E-0F7A8CE4DE77"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
public interface IMFPluginControl2 : IMFPluginControl
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetPreferredClsid(uint pluginType, PCWSTR selector, Guid* clsid);

	/// <summary>
	/// To enumerate, raise index from 0 until the call throws. The selector string is allocated on
	/// the native side, and the caller owns it and frees it with CoTaskMemFree.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetPreferredClsidByIndex(uint pluginType, uint index, PWSTR* selector, Guid* clsid);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void SetPreferredClsid(uint pluginType, PCWSTR selector, [Optional] Guid* clsid);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void IsDisabled(uint pluginType, Guid* clsid);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetDisabledByIndex(uint pluginType, uint index, Guid* clsid);

	/// <summary>
	/// disabled is a Win32 BOOL, so passing true disables the class for that plugin type and
	/// passing false clears it.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void SetDisabled(uint pluginType, Guid* clsid, BOOL disabled);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetPolicy([In] MF_PLUGIN_CONTROL_POLICY policy);
}
