/*
 * Declares the managed COM view of a Media Foundation presentation descriptor. It is an attribute
 * store that also lists a presentation's stream descriptors and records which of them are
 * selected. The inherited IMFAttributes members are redeclared with new so their vtable slots
 * match the native layout, and the descriptor methods follow them. A typical caller reads
 * GetStreamDescriptorCount and walks indices from 0 below that count with
 * GetStreamDescriptorByIndex. It then toggles streams with SelectStream or DeselectStream, using
 * those same indices.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Slot order is declaration order. Moving, inserting or removing a member sends every later call
/// to the wrong native method.
/// </summary>
[ComImport, Guid("03CB2711-24D7-4DB6-A17F-F3A7A479A536"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFPresentationDescriptor : IMFAttributes
{
	/// <summary>
	/// pValue may be null to test only whether the key exists. When a value is returned, the caller
	/// must clear the PROPVARIANT_unmanaged afterwards, because it can hold native memory.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetItem(Guid* guidKey, [Optional] PROPVARIANT_unmanaged* pValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void CompareItem(Guid* guidKey, [In] in PROPVARIANT Value, BOOL* pbResult);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void Compare([In, Optional, MarshalAs(UnmanagedType.Interface)] IMFAttributes pTheirs, [In] MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetUINT32(Guid* guidKey, out uint punValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetUINT64(Guid* guidKey, out ulong punValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetDouble(Guid* guidKey, out double pfValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetGUID(Guid* guidKey, Guid* pguidValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetStringLength(Guid* guidKey, out uint pcchLength);

	/// <summary>
	/// cchBufSize counts wide characters including the terminating null. A 5-character value, which
	/// GetStringLength reports as 5, needs a buffer of at least 6.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);

	/// <summary>
	/// The string is allocated on the native side, and the caller frees it with CoTaskMemFree.
	/// pcchLength excludes the terminator.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);

	/// <summary>
	/// SizeParamIndex = 2 tells the marshaler that cbBufSize, the third parameter counting from
	/// zero, holds pBuf's length. Size the array from GetBlobSize first: a reported 64 means
	/// passing a 64-byte array and 64.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);

	/// <summary>
	/// ppBuf receives a native allocation of pcbSize bytes, which the caller frees with
	/// CoTaskMemFree.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);

	/// <summary>
	/// riid chooses the interface wanted. ppv receives a raw interface pointer, and the caller
	/// holds one reference to it that it must release.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetUnknown(Guid* guidKey, Guid* riid, out void* ppv);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetItem(Guid* guidKey, [In] in PROPVARIANT Value);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void DeleteItem(Guid* guidKey);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void DeleteAllItems();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetUINT32(Guid* guidKey, uint unValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetUINT64(Guid* guidKey, ulong unValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetDouble(Guid* guidKey, double fValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetGUID(Guid* guidKey, Guid* guidValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetString(Guid* guidKey, PCWSTR wszValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetUnknown(Guid* guidKey, [In, MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);

	/// <summary>
	/// Every LockStore must be matched by UnlockStore. Bracketing a GetCount and GetItemByIndex
	/// walk this way stops the store from changing between calls.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void LockStore();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void UnlockStore();

	/// <summary>
	/// Attribute count. It bounds GetItemByIndex to indices 0 through count minus 1.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetCount(out uint pcItems);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] PROPVARIANT_unmanaged* pValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void CopyAllItems([In, MarshalAs(UnmanagedType.Interface)] IMFAttributes pDest);

	/// <summary>
	/// Number of stream descriptors. A count of 2 makes 0 and 1 the only valid indices for the
	/// three methods below.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetStreamDescriptorCount(out uint pdwDescriptorCount);

	/// <summary>
	/// pfSelected receives whether the stream at dwIndex is currently selected. ppDescriptor
	/// receives that stream's descriptor.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetStreamDescriptorByIndex(uint dwIndex, BOOL* pfSelected, [MarshalAs(UnmanagedType.Interface)] out IMFStreamDescriptor ppDescriptor);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SelectStream(uint dwDescriptorIndex);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void DeselectStream(uint dwDescriptorIndex);

	/// <summary>
	/// The clone is a separate descriptor, so selection changes made to one afterwards are not seen
	/// by the other.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Clone([MarshalAs(UnmanagedType.Interface)] out IMFPresentationDescriptor ppPresentationDescriptor);
}
