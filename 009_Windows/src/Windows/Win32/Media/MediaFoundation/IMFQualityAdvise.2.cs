/*
 * Declares a COM interface that sets and reads a drop mode and a quality level as enum values, and
 * accepts a drop-time request. Setters take the values directly, and getters write them through
 * pointers.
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
	[Guid("EC15E2E9-E36B-4F7C-8758-77D452EF4CE7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFQualityAdvise
	{
		/// <summary>
		/// The enum is passed by value. GetDropMode writes the current value back through a
		/// pointer.
		/// </summary>
		void SetDropMode(MF_QUALITY_DROP_MODE eDropMode);
		void SetQualityLevel(MF_QUALITY_LEVEL eQualityLevel);
		unsafe void GetDropMode(MF_QUALITY_DROP_MODE* peDropMode);
		unsafe void GetQualityLevel(MF_QUALITY_LEVEL* peQualityLevel);
		/// <summary>
		/// The amount is a signed 64-bit value passed unchanged to the native object.
		/// </summary>
		void DropTime(long hnsAmountToDrop);
	}
}
