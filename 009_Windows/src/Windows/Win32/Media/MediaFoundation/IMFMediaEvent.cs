/*
 * Exposes a Media Foundation event: an attribute store that also carries the event's type,
 * extended-type GUID, status HRESULT and PROPVARIANT value. .NET COM interfaces do not inherit
 * vtable slots, so every IMFAttributes method is redeclared here with new, in the same order, and
 * the four event getters follow them. Moving any member shifts calls into the wrong slot. Methods
 * without PreserveSig turn a failing HRESULT into an exception.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DF598932-F10C-4E39-BBA2-C308F101DAA3")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFMediaEvent : IMFAttributes
{
    /// <summary>
    /// pValue is an unmanaged PROPVARIANT pointer and may be null, as marked Optional. Any value
    /// written into it is then the caller's to clear.
    /// </summary>
    new unsafe void GetItem(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    new unsafe void GetItemType(global::System.Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
    /// <summary>
    /// The value being compared is passed by in reference, so it is not copied. The answer comes
    /// back through pbResult as a Win32 BOOL.
    /// </summary>
    new unsafe void CompareItem(global::System.Guid* guidKey, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, Windows.Win32.Foundation.BOOL* pbResult);
    new unsafe void Compare([global::System.Runtime.InteropServices.Optional] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, Windows.Win32.Foundation.BOOL* pbResult);
    new unsafe void GetUINT32(global::System.Guid* guidKey, out uint punValue);
    new unsafe void GetUINT64(global::System.Guid* guidKey, out ulong punValue);
    new unsafe void GetDouble(global::System.Guid* guidKey, out double pfValue);
    new unsafe void GetGUID(global::System.Guid* guidKey, global::System.Guid* pguidValue);
    new unsafe void GetStringLength(global::System.Guid* guidKey, out uint pcchLength);
    /// <summary>
    /// cchBufSize counts 16-bit characters, because PWSTR points at UTF-16 text. pcchLength may be
    /// null.
    /// </summary>
    new unsafe void GetString(global::System.Guid* guidKey, Windows.Win32.Foundation.PWSTR pwszValue, uint cchBufSize, [global::System.Runtime.InteropServices.Optional] uint* pcchLength);
    /// <summary>
    /// Here the callee allocates the string, and under COM convention the caller frees it with
    /// CoTaskMemFree.
    /// </summary>
    new unsafe void GetAllocatedString(global::System.Guid* guidKey, Windows.Win32.Foundation.PWSTR* ppwszValue, out uint pcchLength);
    new unsafe void GetBlobSize(global::System.Guid* guidKey, out uint pcbBlobSize);
    /// <summary>
    /// SizeParamIndex = 2 tells the marshaler that cbBufSize, the third parameter, gives the array
    /// length. Out copies the filled bytes back into pBuf.
    /// </summary>
    new unsafe void GetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [global::System.Runtime.InteropServices.Optional] uint* pcbBlobSize);
    /// <summary>
    /// Returns a buffer the callee allocated, through byte**, together with its size. The caller
    /// frees it with CoTaskMemFree.
    /// </summary>
    new unsafe void GetAllocatedBlob(global::System.Guid* guidKey, byte** ppBuf, out uint pcbSize);
    /// <summary>
    /// riid names the interface wanted. ppv receives a raw pointer that already holds a reference,
    /// which the caller must release.
    /// </summary>
    new unsafe void GetUnknown(global::System.Guid* guidKey, global::System.Guid* riid, out void* ppv);
    new unsafe void SetItem(global::System.Guid* guidKey, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);
    new unsafe void DeleteItem(global::System.Guid* guidKey);
    new void DeleteAllItems();
    new unsafe void SetUINT32(global::System.Guid* guidKey, uint unValue);
    new unsafe void SetUINT64(global::System.Guid* guidKey, ulong unValue);
    new unsafe void SetDouble(global::System.Guid* guidKey, double fValue);
    new unsafe void SetGUID(global::System.Guid* guidKey, global::System.Guid* guidValue);
    new unsafe void SetString(global::System.Guid* guidKey, Windows.Win32.Foundation.PCWSTR wszValue);
    new unsafe void SetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
    new unsafe void SetUnknown(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnknown);
    /// <summary>
    /// LockStore and UnlockStore must be called in pairs. A lock left unreleased holds the store.
    /// </summary>
    new void LockStore();
    new void UnlockStore();
    new void GetCount(out uint pcItems);
    /// <summary>
    /// unIndex runs from 0 to one less than the count from GetCount. pValue may be null, as with
    /// GetItem.
    /// </summary>
    new unsafe void GetItemByIndex(uint unIndex, global::System.Guid* pguidKey, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    new void CopyAllItems(IMFAttributes pDest);
    /// <summary>
    /// The event type comes back as a plain uint, not an enum, so callers compare numbers.
    /// </summary>
    void GetType(out uint pmet);
    unsafe void GetExtendedType(global::System.Guid* pguidExtendedType);
    /// <summary>
    /// The stored status is written through a pointer, so a failed HRESULT inside the event is data
    /// and does not throw. Only the call's own HRESULT can throw.
    /// </summary>
    unsafe void GetStatus(Windows.Win32.Foundation.HRESULT* phrStatus);
    /// <summary>
    /// Unlike GetItem, this uses the PROPVARIANT type through out instead of PROPVARIANT_unmanaged.
    /// </summary>
    void GetValue(out Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue);
}
