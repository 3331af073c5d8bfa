/*
 * Declares a COM interface that adds three schema getters on top of a keyed attribute store.
 * Callers read and write GUID-keyed values through the inherited attribute methods. The last three
 * methods report a schema type GUID, a 32-bit configuration value and an originator GUID. The
 * interface is marked InterfaceIsIUnknown, and every IMFAttributes method is redeclared first in
 * the same order. The declaration order here is therefore the native vtable order: moving or
 * removing an entry shifts every later slot, so the wrong native method gets called. No member
 * uses PreserveSig, so a failing HRESULT from any of them is raised as an exception.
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
	/// <summary>
	/// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast
	/// to this type. SupportedOSPlatform makes platform analyzers warn about calls that are not
	/// guarded for that Windows version.
	/// </summary>
	[ComImport()]
	[Guid("7BE0FC5B-ABD9-44FB-A5C8-F50136E71599")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFOutputSchema : global::Windows.Win32.Media.MediaFoundation.IMFAttributes
	{
		unsafe void GetItem(Guid* guidKey, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
		unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
		unsafe void CompareItem(Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, BOOL* pbResult);
		unsafe void Compare([Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);
		unsafe void GetUINT32(Guid* guidKey, out uint punValue);
		unsafe void GetUINT64(Guid* guidKey, out ulong punValue);
		unsafe void GetDouble(Guid* guidKey, out double pfValue);
		unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);
		unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);
		/// <summary>
		/// cchBufSize is the capacity of pwszValue in characters. Size the buffer from
		/// GetStringLength plus one for the terminator: a 5-character value needs a 6-character
		/// buffer.
		/// </summary>
		unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);
		/// <summary>
		/// Native code allocates the string and writes its pointer into ppwszValue. No marshaler
		/// frees it, so releasing that memory is up to the caller.
		/// </summary>
		unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);
		unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);
		/// <summary>
		/// SizeParamIndex = 2 makes cbBufSize the element count the marshaler copies back into the
		/// [Out] array. With a 64-byte array, pass 64; a smaller value copies back only that many
		/// bytes.
		/// </summary>
		unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);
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
		unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
		unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);
		void LockStore();
		void UnlockStore();
		void GetCount(out uint pcItems);
		unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
		void CopyAllItems(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pDest);
		/// <summary>
		/// These three methods come after the 30 redeclared attribute slots, so they take the final
		/// vtable positions. Any new member must go after them.
		/// </summary>
		unsafe void GetSchemaType(Guid* pguidSchemaType);
		void GetConfigurationData(out uint pdwVal);
		unsafe void GetOriginatorID(Guid* pguidOriginatorID);
	}
}
