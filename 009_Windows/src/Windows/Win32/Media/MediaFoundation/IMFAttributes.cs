using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("2CD2D921-C447-44A7-A13C-4ADABFC247E3")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFAttributes
{
    unsafe void GetItem(Guid* guidKey, [Optional] PROPVARIANT_unmanaged* pValue);

    unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);

    unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);

    unsafe void Compare(
        [Optional]
        IMFAttributes pTheirs,
        MF_ATTRIBUTES_MATCH_TYPE MatchType,
        BOOL* pbResult
    );

    unsafe void GetUINT32(Guid* guidKey, out uint punValue);

    unsafe void GetUINT64(Guid* guidKey, out ulong punValue);

    unsafe void GetDouble(Guid* guidKey, out double pfValue);

    unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);

    unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);

    unsafe void GetString(
        Guid* guidKey,
        PWSTR pwszValue,
        uint cchBufSize,
        [Optional]
        uint* pcchLength
    );

    unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);

    unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);

    unsafe void GetBlob(
        Guid* guidKey,
        [Out]
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
        byte[] pBuf,
        uint cbBufSize,
        [Optional]
        uint* pcbBlobSize
    );

    unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);

    unsafe void GetUnknown(
        Guid* guidKey,
        Guid* riid,
        [MarshalAs(UnmanagedType.IUnknown)]
        out object ppv
    );

    unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);

    unsafe void DeleteItem(Guid* guidKey);

    void DeleteAllItems();

    unsafe void SetUINT32(Guid* guidKey, uint unValue);

    unsafe void SetUINT64(Guid* guidKey, ulong unValue);

    unsafe void SetDouble(Guid* guidKey, double fValue);

    unsafe void SetGUID(Guid* guidKey, Guid* guidValue);

    unsafe void SetString(Guid* guidKey, PCWSTR wszValue);

    unsafe void SetBlob(
        Guid* guidKey,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
        byte[] pBuf,
        uint cbBufSize
    );

    unsafe void SetUnknown(
        Guid* guidKey,
        [MarshalAs(UnmanagedType.IUnknown)]
        object pUnknown
    );

    void LockStore();

    void UnlockStore();

    void GetCount(out uint pcItems);

    unsafe void GetItemByIndex(
        uint unIndex,
        Guid* pguidKey,
        [Optional]
        PROPVARIANT_unmanaged* pValue
    );

    void CopyAllItems(IMFAttributes pDest);
}
