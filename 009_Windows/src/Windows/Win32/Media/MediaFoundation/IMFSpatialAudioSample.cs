using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.Media.Audio;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer"]/*' />
[SupportedOSPlatform("windows10.0.15063")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("D396EC8C-605E-4249-978D-72AD1C312872"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSpatialAudioObjectBuffer : IMFMediaBuffer
{
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.Lock"]/*' />
    new unsafe void Lock(byte** ppbBuffer, [Optional] uint* pcbMaxLength, [Optional] uint* pcbCurrentLength);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.Unlock"]/*' />
    new void Unlock();
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.GetCurrentLength"]/*' />
    new void GetCurrentLength(out uint pcbCurrentLength);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.SetCurrentLength"]/*' />
    new void SetCurrentLength(uint cbCurrentLength);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.GetMaxLength"]/*' />
    new void GetMaxLength(out uint pcbMaxLength);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.SetID"]/*' />
    void SetID(uint u32ID);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.GetID"]/*' />
    void GetID(out uint pu32ID);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.SetType"]/*' />
    void SetType(AudioObjectType type);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.GetType"]/*' />
    unsafe void GetType(AudioObjectType* pType);
    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioObjectBuffer.GetMetadataItems"]/*' />
    void GetMetadataItems(out ISpatialAudioMetadataItems ppMetadataItems);
}

/// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioSample"]/*' />
[SupportedOSPlatform("windows10.0.15063")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("ABF28A9B-3393-4290-BA79-5FFC46D986B2"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSpatialAudioSample : IMFSample
{
    // IMFAttributes methods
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

    // IMFSample methods
    new void GetSampleFlags(out uint pdwSampleFlags);

    new void SetSampleFlags(uint dwSampleFlags);

    new void GetSampleTime(out long phnsSampleTime);

    new void SetSampleTime(long hnsSampleTime);

    new void GetSampleDuration(out long phnsSampleDuration);

    new void SetSampleDuration(long hnsSampleDuration);

    new void GetBufferCount(out uint pdwBufferCount);

    new void GetBufferByIndex(uint dwIndex, out IMFMediaBuffer ppBuffer);

    new void ConvertToContiguousBuffer(out IMFMediaBuffer ppBuffer);

    new void AddBuffer(IMFMediaBuffer pBuffer);

    new void RemoveBufferByIndex(uint dwIndex);

    new void RemoveAllBuffers();

    new void GetTotalLength(out uint pcbTotalLength);

    new void CopyToBuffer(IMFMediaBuffer pBuffer);
    
    // IMFSpatialAudioSample methods

    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioSample.GetObjectCount"]/*' />
    void GetObjectCount(out uint pdwObjectCount);

    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioSample.AddSpatialAudioObject"]/*' />
    void AddSpatialAudioObject(IMFSpatialAudioObjectBuffer pAudioObjBuffer);

    /// <include file='IMFSpatialAudioSample.xml' path='doc/member[@name="IMFSpatialAudioSample.GetSpatialAudioObjectByIndex"]/*' />
    void GetSpatialAudioObjectByIndex(uint dwIndex, out IMFSpatialAudioObjectBuffer ppAudioObjBuffer);
}
