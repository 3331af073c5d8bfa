/*
 * Describes one table-of-contents entry through paired setters and getters for a title, a
 * descriptor struct, sub-entry indices and typed description data. Each getter takes its size or
 * count by reference, so the native side can both read the caller's value and write one back.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Methods bind to native vtable slots in declared order after the IUnknown methods, so reordering
/// them would send calls to the wrong native function. None of them uses PreserveSig, so a failing
/// HRESULT is raised as an exception.
/// </summary>
[ComImport]
[Guid("F22F5E06-585C-4DEF-8523-6555CFBC0CB3")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface ITocEntry
{
	void SetTitle(PCWSTR pwszTitle);

	void GetTitle(
		ref ushort pwTitleSize,
		[Optional] PWSTR pwszTitle
	);

	unsafe void SetDescriptor(TOC_ENTRY_DESCRIPTOR* pDescriptor);

	unsafe void GetDescriptor(TOC_ENTRY_DESCRIPTOR* pDescriptor);

	/// <summary>
	/// pwSubEntryIndices is a reference to the first of dwNumSubEntries ushort values, for example
	/// ref indices[0] with a count of 3 for a three-element array.
	/// </summary>
	void SetSubEntries(uint dwNumSubEntries, ref ushort pwSubEntryIndices);

	void GetSubEntries(ref uint pdwNumSubEntries, ref ushort pwSubEntryIndices);

	unsafe void SetDescriptionData(uint dwDescriptionDataSize, ref byte pbtDescriptionData, Guid* pguidType);

	unsafe void GetDescriptionData(ref uint pdwDescriptionDataSize, ref byte pbtDescriptionData, Guid* pGuidType);
}
