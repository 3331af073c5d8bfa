/*
 * Manages ITocEntry objects addressed by uint index, with calls to count, fetch, add and remove
 * them. Counts and indices come back through ref parameters, and a fetched entry comes back as an
 * out interface reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("3A8CCCBD-0EFD-43A3-B838-F38A552BA237")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface ITocEntryList
{
	void GetEntryCount(ref uint pdwEntryCount);

	void GetEntryByIndex(uint dwEntryIndex, out ITocEntry ppEntry);

	void AddEntry(ITocEntry pEntry, ref uint pdwEntryIndex);

	void AddEntryByIndex(uint dwEntryIndex, ITocEntry pEntry);

	void RemoveEntryByIndex(uint dwEntryIndex);
}
