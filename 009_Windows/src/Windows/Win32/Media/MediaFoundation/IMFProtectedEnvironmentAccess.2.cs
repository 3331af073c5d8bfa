/*
 * Declares a two-method COM interface. One method passes an input byte buffer and fills an output
 * buffer of caller-stated length; the other returns a natively allocated byte buffer with its
 * length.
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
	[Guid("EF5DC845-F0D9-4EC9-B00C-CB5183D38434")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows8.0")]
	public interface IMFProtectedEnvironmentAccess
	{
		/// <summary>
		/// input and output are references to the first byte of caller buffers. The lengths state
		/// how many bytes the native side may read or write, so each buffer must be at least that
		/// long.
		/// </summary>
		void Call(uint inputLength, in byte input, uint outputLength, out byte output);
		/// <summary>
		/// The buffer returned through output is native memory with its length in outputLength, and
		/// no marshaler frees it.
		/// </summary>
		unsafe void ReadGRL(out uint outputLength, byte** output);
	}
}
