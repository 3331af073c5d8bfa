using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFStreamDescriptor.xml' path='doc/member[@name="IMFStreamDescriptor"]/*' />
[SupportedOSPlatform("windows6.0.6000")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("56C03D9C-9DBB-45F5-AB4B-D80F47C05938"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFStreamDescriptor : IMFAttributes
{
    new unsafe void GetItem(Guid* guidKey,
        [Optional] PROPVARIANT_unmanaged* pValue);
    new unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
    new unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);
    new unsafe void Compare(
        [Optional] IMFAttributes pTheirs,
        MF_ATTRIBUTES_MATCH_TYPE MatchType,
        BOOL* pbResult);
    new unsafe void GetUINT32(Guid* guidKey, out uint punValue);
    new unsafe void GetUINT64(Guid* guidKey, out ulong punValue);
    new unsafe void GetDouble(Guid* guidKey, out double pfValue);
    new unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);
    new unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);
    new unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);
    new unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);
    new unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);
    new unsafe void GetBlob(
        Guid* guidKey,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), Out]
        byte[] pBuf,
        uint cbBufSize,
        [Optional] uint* pcbBlobSize);
    new unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);
    new unsafe void GetUnknown(Guid* guidKey, Guid* riid,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
    new unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);
    new unsafe void DeleteItem(Guid* guidKey);
    new void DeleteAllItems();
    new unsafe void SetUINT32(Guid* guidKey, uint unValue);
    new unsafe void SetUINT64(Guid* guidKey, ulong unValue);
    new unsafe void SetDouble(Guid* guidKey, double fValue);
    new unsafe void SetGUID(Guid* guidKey, Guid* guidValue);
    new unsafe void SetString(Guid* guidKey, PCWSTR wszValue);
    new unsafe void SetBlob(Guid* guidKey,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
        byte[] pBuf, uint cbBufSize);
    new unsafe void SetUnknown(Guid* guidKey,
        [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);
    new void LockStore();
    new void UnlockStore();
    new void GetCount(out uint pcItems);
    new unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey,
        [Optional] PROPVARIANT_unmanaged* pValue);
    new void CopyAllItems(IMFAttributes pDest);

    /// <include file='IMFStreamDescriptor.xml' path='doc/member[@name="IMFStreamDescriptor.GetStreamIdentifier"]/*' />
    void GetStreamIdentifier(out uint pdwStreamIdentifier);
    
    /// <include file='IMFStreamDescriptor.xml' path='doc/member[@name="IMFStreamDescriptor.GetMediaTypeHandler"]/*' />
    void GetMediaTypeHandler(out IMFMediaTypeHandler ppMediaTypeHandler);
    
}
