/*
 * Declares an output schema: an attribute store that also reports its schema type, configuration
 * data and originator ID. Because .NET COM interop gives a derived interface no vtable slots for
 * its base's methods, the IMFAttributes members are restated with new in the base's exact order
 * before the three schema methods, so native calls land on the right slot. None of the methods
 * preserves its signature, so a failing HRESULT from any of them surfaces as an exception.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("7BE0FC5B-ABD9-44FB-A5C8-F50136E71599")]
public interface IMFOutputSchema : IMFAttributes
{
    new unsafe void GetItem(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    new unsafe void GetItemType(global::System.Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
    /// <summary>
    /// Value is passed by reference as a managed PROPVARIANT; pbResult receives whether the value
    /// stored under guidKey equals it.
    /// </summary>
    new unsafe void CompareItem(global::System.Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, global::Windows.Win32.Foundation.BOOL* pbResult);
    /// <summary>
    /// pTheirs may be null; MatchType picks which side's keys are compared against the other store.
    /// </summary>
    new unsafe void Compare([global::System.Runtime.InteropServices.Optional] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, global::Windows.Win32.Foundation.BOOL* pbResult);
    new unsafe void GetUINT32(global::System.Guid* guidKey, out uint punValue);
    new unsafe void GetUINT64(global::System.Guid* guidKey, out ulong punValue);
    new unsafe void GetDouble(global::System.Guid* guidKey, out double pfValue);
    new unsafe void GetGUID(global::System.Guid* guidKey, global::System.Guid* pguidValue);
    new unsafe void GetStringLength(global::System.Guid* guidKey, out uint pcchLength);
    /// <summary>
    /// cchBufSize counts characters including the terminator, and pcchLength, when given, receives
    /// the copied length without it; a 5-character value needs a cchBufSize of at least 6.
    /// </summary>
    new unsafe void GetString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PWSTR pwszValue, uint cchBufSize, [global::System.Runtime.InteropServices.Optional] uint* pcchLength);
    new unsafe void GetAllocatedString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PWSTR* ppwszValue, out uint pcchLength);
    new unsafe void GetBlobSize(global::System.Guid* guidKey, out uint pcbBlobSize);
    new unsafe void GetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [global::System.Runtime.InteropServices.Optional] uint* pcbBlobSize);
    /// <summary>
    /// The blob is allocated for the caller, who must free *ppBuf with CoTaskMemFree; pcbSize gives
    /// its length in bytes.
    /// </summary>
    new unsafe void GetAllocatedBlob(global::System.Guid* guidKey, byte** ppBuf, out uint pcbSize);
    /// <summary>
    /// Returns the stored object queried for riid as a raw pointer that holds a reference the
    /// caller releases.
    /// </summary>
    new unsafe void GetUnknown(global::System.Guid* guidKey, global::System.Guid* riid, out void* ppv);
    new unsafe void SetItem(global::System.Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);
    new unsafe void DeleteItem(global::System.Guid* guidKey);
    new void DeleteAllItems();
    new unsafe void SetUINT32(global::System.Guid* guidKey, uint unValue);
    new unsafe void SetUINT64(global::System.Guid* guidKey, ulong unValue);
    new unsafe void SetDouble(global::System.Guid* guidKey, double fValue);
    new unsafe void SetGUID(global::System.Guid* guidKey, global::System.Guid* guidValue);
    new unsafe void SetString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PCWSTR wszValue);
    new unsafe void SetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
    new unsafe void SetUnknown(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnknown);
    new void LockStore();
    new void UnlockStore();
    new void GetCount(out uint pcItems);
    /// <summary>
    /// unIndex ranges from 0 to the GetCount result minus one; pValue may be null to fetch only the
    /// key.
    /// </summary>
    new unsafe void GetItemByIndex(uint unIndex, global::System.Guid* pguidKey, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    new void CopyAllItems(IMFAttributes pDest);
    unsafe void GetSchemaType(global::System.Guid* pguidSchemaType);
    void GetConfigurationData(out uint pdwVal);
    unsafe void GetOriginatorID(global::System.Guid* pguidOriginatorID);
}
