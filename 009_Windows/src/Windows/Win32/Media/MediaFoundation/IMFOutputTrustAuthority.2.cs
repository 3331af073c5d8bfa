/*
 * Declares a two-method COM interface. It reports an action value and takes an array of policy
 * objects, optionally handing back a ticket buffer through a pointer pair. The methods follow
 * IUnknown's three slots in this order.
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
	[Guid("D19F8E94-B126-4446-890C-5DCB7AD71453")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFOutputTrustAuthority
	{
		unsafe void GetAction(MFPOLICYMANAGER_ACTION* pAction);
		/// <summary>
		/// SizeParamIndex = 1 tells the marshaler that nPolicy is the array length, so three
		/// policies require nPolicy = 3. ppbTicket and pcbTicket may be null. A ticket written
		/// through them is native memory that no marshaler frees.
		/// </summary>
		unsafe void SetPolicy([Optional] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] global::Windows.Win32.Media.MediaFoundation.IMFOutputPolicy[] ppPolicy, uint nPolicy, [Optional] byte** ppbTicket, [Optional] uint* pcbTicket);
	}
}
