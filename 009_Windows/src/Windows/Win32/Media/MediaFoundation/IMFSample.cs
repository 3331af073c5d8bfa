/*
 * Declares the managed COM view of a Media Foundation sample, an attribute store that also carries
 * a timestamp, a duration, flags and an ordered list of media buffers. The inherited IMFAttributes
 * members are redeclared with new so their vtable slots come first, followed by the sample
 * methods. Producers attach filled buffers with AddBuffer and set the time and duration. Consumers
 * read them back, then either walk the buffers by index or ask ConvertToContiguousBuffer for a
 * single block. Because the methods return void, a failing HRESULT, such as an out-of-range index,
 * is raised as an exception.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Declaration order is slot order, so moving or inserting any member breaks every call after it.
/// </summary>
[ComImport, Guid("C40A00F2-B93A-4D80-AE8C-5A1C634F58E4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFSample : IMFAttributes
{
	/// <summary>
	/// pValue may be null to test only whether the key exists. A returned PROPVARIANT_unmanaged
	/// must be cleared by the caller, since it can own native memory.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetItem(Guid* guidKey, [Optional] PROPVARIANT_unmanaged* pValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void CompareItem(Guid* guidKey, [In] in PROPVARIANT Value, BOOL* pbResult);

	/// <summary>
	/// pTheirs may be null. pbResult receives whether the two stores match under MatchType.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void Compare([In, Optional, MarshalAs(UnmanagedType.Interface)] IMFAttributes? pTheirs, [In] MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);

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
	/// cchBufSize counts wide characters including the terminator. A value that GetStringLength
	/// reports as 5 needs a 6-character buffer.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);

	/// <summary>
	/// ppwszValue is allocated on the native side, and the caller frees it with CoTaskMemFree.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);

	/// <summary>
	/// SizeParamIndex = 2 points the marshaler at cbBufSize for pBuf's length. If GetBlobSize
	/// reports 32, pass a 32-byte array and 32.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);

	/// <summary>
	/// ppBuf is a native allocation of pcbSize bytes, which the caller frees with CoTaskMemFree.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);

	/// <summary>
	/// ppv receives a raw pointer to the riid interface, carrying one reference that the caller
	/// must release.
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

	/// <summary>
	/// pUnknown is marshaled as IUnknown, so any COM object or null can be stored.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void SetUnknown(Guid* guidKey, [In, MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);

	/// <summary>
	/// Every LockStore must be paired with UnlockStore, for example in try/finally, so an exception
	/// between them cannot leave the store locked.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void LockStore();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void UnlockStore();

	/// <summary>
	/// Counts attributes, not buffers. Indices for GetItemByIndex run from 0 to this count minus 1.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetCount(out uint pcItems);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] PROPVARIANT_unmanaged* pValue);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void CopyAllItems([In, MarshalAs(UnmanagedType.Interface)] IMFAttributes pDest);

	/// <summary>
	/// The flags are a raw uint bit field, passed through unchanged.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetSampleFlags(out uint pdwSampleFlags);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetSampleFlags([In] uint dwSampleFlags);

	/// <summary>
	/// Sample time is in 100-nanosecond units, so a frame at 1.5 seconds carries 15,000,000.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetSampleTime(out long phnsSampleTime);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetSampleTime([In] long hnsSampleTime);

	/// <summary>
	/// Duration uses the same units. At 30 frames per second, one frame lasts about 333,333.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetSampleDuration(out long phnsSampleDuration);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetSampleDuration([In] long hnsSampleDuration);

	/// <summary>
	/// Buffer indices run from 0 to this count minus 1. After RemoveBufferByIndex the later buffers
	/// move down: removing index 0 of three leaves the old 1 and 2 at 0 and 1.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetBufferCount(out uint pdwBufferCount);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetBufferByIndex([In] uint dwIndex, [MarshalAs(UnmanagedType.Interface)] out IMFMediaBuffer ppBuffer);

	/// <summary>
	/// With several buffers, their data is joined into one buffer that replaces the sample's buffer
	/// list. Afterwards GetBufferCount reports 1.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void ConvertToContiguousBuffer([MarshalAs(UnmanagedType.Interface)] out IMFMediaBuffer ppBuffer);

	/// <summary>
	/// AddBuffer appends to the end, so the order of adding is the order of the data. Adding 100
	/// bytes and then 50 gives a 150-byte sample with the 100 first.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void AddBuffer([In, MarshalAs(UnmanagedType.Interface)] IMFMediaBuffer pBuffer);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void RemoveBufferByIndex([In] uint dwIndex);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void RemoveAllBuffers();

	/// <summary>
	/// The sum of the current lengths of all buffers, for example 100 + 50 = 150.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetTotalLength(out uint pcbTotalLength);

	/// <summary>
	/// Copies every buffer's data, in order, into pBuffer. pBuffer's capacity must be at least
	/// GetTotalLength.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void CopyToBuffer([In, MarshalAs(UnmanagedType.Interface)] IMFMediaBuffer pBuffer);
}
