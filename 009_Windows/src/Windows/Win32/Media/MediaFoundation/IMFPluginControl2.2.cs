/*
 * Declares a COM interface that extends IMFPluginControl with a policy setter. The six inherited
 * methods are redeclared in their base order, so the vtable layout matches, and SetPolicy fills
 * the seventh slot.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Hpc;
using global::Windows.Win32.System.Power;
using global::Windows.Win32.System.SystemServices;
using global::Windows.Win32.System.Threading;
using global::Windows.Win32.UI.Shell.PropertiesSystem;
using static global::Windows.Win32.Win32PInvoke;
namespace Windows.Win32.Media.MediaFoundation
{
	[ComImport()]
	[Guid("C6982083-3DDC-45CB-AF5E-0F7A8CE4DE77")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows8.0")]
	public interface IMFPluginControl2 : global::Windows.Win32.Media.MediaFoundation.IMFPluginControl
	{
		/// <summary>
		/// The new modifier hides the base declarations. Redeclaring them here keeps the first six
		/// vtable slots identical to IMFPluginControl, and removing any one would shift SetPolicy
		/// into the wrong slot.
		/// </summary>
		unsafe new void GetPreferredClsid(uint pluginType, PCWSTR selector, Guid* clsid);
		unsafe new void GetPreferredClsidByIndex(uint pluginType, uint index, PWSTR* selector, Guid* clsid);
		unsafe new void SetPreferredClsid(uint pluginType, PCWSTR selector, [Optional] Guid* clsid);
		unsafe new void IsDisabled(uint pluginType, Guid* clsid);
		unsafe new void GetDisabledByIndex(uint pluginType, uint index, Guid* clsid);
		unsafe new void SetDisabled(uint pluginType, Guid* clsid, BOOL disabled);
		/// <summary>
		/// The policy enum is passed by value and is the only member this interface adds.
		/// </summary>
		void SetPolicy(MF_PLUGIN_CONTROL_POLICY policy);
	}
}
