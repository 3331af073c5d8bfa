/*
 * Declares an output policy, which is an attribute store extended with three policy queries. .NET
 * COM interop does not place a base interface's methods in a derived interface's vtable, so every
 * IMFAttributes method is redeclared with new, in the base's order, ahead of the policy methods.
 * Reordering or dropping any of them would shift the slots and call the wrong native method.
 * GenerateRequiredSchemas turns the supported protection schemas and output subtype into the
 * collection of schemas that must be applied.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("7F00F10A-DAED-41AF-AB26-5FDFA4DFBA3C")]
public interface IMFOutputPolicy : IMFAttributes
{
    /// <summary>
    /// A null pValue only tests whether guidKey exists; a filled PROPVARIANT_unmanaged is raw
    /// memory that the caller must clear.
    /// </summary>
    new unsafe void GetItem(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    new unsafe void GetItemType(global::System.Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
    new unsafe void CompareItem(global::System.Guid* guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, global::Windows.Win32.Foundation.BOOL* pbResult);
    new unsafe void Compare([global::System.Runtime.InteropServices.Optional] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, global::Windows.Win32.Foundation.BOOL* pbResult);
    new unsafe void GetUINT32(global::System.Guid* guidKey, out uint punValue);
    new unsafe void GetUINT64(global::System.Guid* guidKey, out ulong punValue);
    new unsafe void GetDouble(global::System.Guid* guidKey, out double pfValue);
    new unsafe void GetGUID(global::System.Guid* guidKey, global::System.Guid* pguidValue);
    /// <summary>
    /// Gives the length in characters without the terminator; GetString needs a buffer one
    /// character larger than this.
    /// </summary>
    new unsafe void GetStringLength(global::System.Guid* guidKey, out uint pcchLength);
    new unsafe void GetString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PWSTR pwszValue, uint cchBufSize, [global::System.Runtime.InteropServices.Optional] uint* pcchLength);
    /// <summary>
    /// Allocates the string for the caller, who frees it with CoTaskMemFree; pcchLength excludes
    /// the terminator.
    /// </summary>
    new unsafe void GetAllocatedString(global::System.Guid* guidKey, global::Windows.Win32.Foundation.PWSTR* ppwszValue, out uint pcchLength);
    new unsafe void GetBlobSize(global::System.Guid* guidKey, out uint pcbBlobSize);
    /// <summary>
    /// SizeParamIndex 2 tells the marshaler that cbBufSize, the third parameter, is the array
    /// length, so for a 16-byte blob pass a 16-element array and 16.
    /// </summary>
    new unsafe void GetBlob(global::System.Guid* guidKey, [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [global::System.Runtime.InteropServices.Optional] uint* pcbBlobSize);
    new unsafe void GetAllocatedBlob(global::System.Guid* guidKey, byte** ppBuf, out uint pcbSize);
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
    /// <summary>
    /// Each LockStore must be matched by an UnlockStore; between the two, other threads are blocked
    /// from the store.
    /// </summary>
    new void LockStore();
    new void UnlockStore();
    new void GetCount(out uint pcItems);
    new unsafe void GetItemByIndex(uint unIndex, global::System.Guid* pguidKey, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
    new void CopyAllItems(IMFAttributes pDest);
    /// <summary>
    /// rgGuidProtectionSchemasSupported points to cProtectionSchemasSupported GUIDs, while
    /// guidOutputSubType is passed by value; the required schemas come back as a collection.
    /// </summary>
    unsafe void GenerateRequiredSchemas(uint dwAttributes, global::System.Guid guidOutputSubType, global::System.Guid* rgGuidProtectionSchemasSupported, uint cProtectionSchemasSupported, out IMFCollection ppRequiredProtectionSchemas);
    unsafe void GetOriginatorID(global::System.Guid* pguidOriginatorID);
    void GetMinimumGRLVersion(out uint pdwMinimumGRLVersion);
}
