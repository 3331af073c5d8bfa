/*
 * Declares a COM interface that combines a keyed attribute store with a list of stream
 * descriptors. The 30 IMFAttributes methods come first in base order so the vtable matches. Stream
 * descriptors are addressed by a zero-based index below GetStreamDescriptorCount. SelectStream and
 * DeselectStream change the selection flag that GetStreamDescriptorByIndex reports, and Clone
 * returns a separate descriptor object.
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
	[Guid("03CB2711-24D7-4DB6-A17F-F3A7A479A536")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFPresentationDescriptor : global::Windows.Win32.Media.MediaFoundation.IMFAttributes
	{
		/// <summary>
		/// pValue is optional, so a null pointer can be passed.
		/// </summary>
		unsafe void GetItem(Guid* guidKey, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
		unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
		unsafe void CompareItem(Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, BOOL* pbResult);
		unsafe void Compare([Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);
		unsafe void GetUINT32(Guid* guidKey, out uint punValue);
		unsafe void GetUINT64(Guid* guidKey, out ulong punValue);
		unsafe void GetDouble(Guid* guidKey, out double pfValue);
		unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);
		unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);
		unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);
		/// <summary>
		/// The returned string is native memory allocated by the callee. pcchLength receives its
		/// length in characters, and freeing the string is the caller's responsibility.
		/// </summary>
		unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);
		unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);
		/// <summary>
		/// SizeParamIndex = 2 makes cbBufSize the number of bytes marshaled back into pBuf.
		/// </summary>
		unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);
		/// <summary>
		/// The blob buffer is allocated natively and returned through ppBuf, with its size in
		/// pcbSize. No marshaler frees it.
		/// </summary>
		unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);
		unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
		unsafe void SetItem(Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);
		unsafe void DeleteItem(Guid* guidKey);
		void DeleteAllItems();
		unsafe void SetUINT32(Guid* guidKey, uint unValue);
		unsafe void SetUINT64(Guid* guidKey, ulong unValue);
		unsafe void SetDouble(Guid* guidKey, double fValue);
		unsafe void SetGUID(Guid* guidKey, Guid* guidValue);
		unsafe void SetString(Guid* guidKey, PCWSTR wszValue);
		/// <summary>
		/// The marshaler reads cbBufSize elements from pBuf, so a 16-byte array with cbBufSize = 16
		/// sends all of it.
		/// </summary>
		unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
		unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);
		/// <summary>
		/// LockStore and UnlockStore are adjacent slots. Keep them ordered, because calls are
		/// dispatched by position.
		/// </summary>
		void LockStore();
		void UnlockStore();
		void GetCount(out uint pcItems);
		unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
		void CopyAllItems(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pDest);
		/// <summary>
		/// These five methods follow the 30 attribute slots and form the descriptor-specific part
		/// of the vtable.
		/// </summary>
		void GetStreamDescriptorCount(out uint pdwDescriptorCount);
		/// <summary>
		/// With a count of 2, indexes 0 and 1 are valid. pfSelected receives the selection state,
		/// and ppDescriptor receives the stream descriptor.
		/// </summary>
		unsafe void GetStreamDescriptorByIndex(uint dwIndex, BOOL* pfSelected, out global::Windows.Win32.Media.MediaFoundation.IMFStreamDescriptor ppDescriptor);
		void SelectStream(uint dwDescriptorIndex);
		void DeselectStream(uint dwDescriptorIndex);
		/// <summary>
		/// Clone returns a different COM object, so selection changes made on the copy are made
		/// through that object, not this one.
		/// </summary>
		void Clone(out global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor ppPresentationDescriptor);
	}
}
