/*
 * Declares a COM interface that manages plugin preferences and a disabled list, keyed by a numeric
 * plugin type. Preferred entries map a string selector to a class ID, and disabled entries are
 * class IDs. Index-based getters enumerate both sets from zero.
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
	[Guid("5C6C44BF-1DB6-435B-9249-E8CD10FDEC96")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.1")]
	public interface IMFPluginControl
	{
		/// <summary>
		/// The preferred class ID is written to the Guid pointed to by clsid, which the caller must
		/// supply.
		/// </summary>
		unsafe void GetPreferredClsid(uint pluginType, PCWSTR selector, Guid* clsid);
		/// <summary>
		/// Native code allocates the selector string returned for the given index. The caller owns
		/// and releases that memory.
		/// </summary>
		unsafe void GetPreferredClsidByIndex(uint pluginType, uint index, PWSTR* selector, Guid* clsid);
		/// <summary>
		/// clsid is optional, so a null pointer can be passed for a selector.
		/// </summary>
		unsafe void SetPreferredClsid(uint pluginType, PCWSTR selector, [Optional] Guid* clsid);
		/// <summary>
		/// No result parameter exists, so the answer travels only in the HRESULT. A failure code
		/// raises an exception, while any success code returns normally and cannot be told apart.
		/// </summary>
		unsafe void IsDisabled(uint pluginType, Guid* clsid);
		unsafe void GetDisabledByIndex(uint pluginType, uint index, Guid* clsid);
		unsafe void SetDisabled(uint pluginType, Guid* clsid, BOOL disabled);
	}
}
