/*
 * Declares a one-method COM interface that receives an IMFPMPHostApp host object. It is marked for
 * Windows 8 and later, unlike the IMFPMPHost-based variant.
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
	[Guid("C004F646-BE2C-48F3-93A2-A0983EBA1108")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows8.0")]
	public interface IMFPMPClientApp
	{
		/// <summary>
		/// The host argument crosses as a COM interface pointer. A failing HRESULT is raised as an
		/// exception, since PreserveSig is not applied.
		/// </summary>
		void SetPMPHost(global::Windows.Win32.Media.MediaFoundation.IMFPMPHostApp pPMPHost);
	}
}
