/*
 * Declares the COM interface of a video media type. .NET interop does not carry base slots, so
 * every IMFAttributes method and then every IMFMediaType method is redeclared in native order. The
 * two video-specific methods, GetVideoFormat and GetVideoRepresentation, come last. Adding,
 * removing or reordering any line shifts the vtable and calls the wrong native method.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Com.StructuredStorage;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("B99F381F-A8F9-47A2-A5AF-CA3A225A3890"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoMediaType : IMFMediaType, IMFAttributes
    {
        unsafe void GetItem(Guid* guidKey, [Optional] PROPVARIANT_unmanaged* pValue);
        unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
        unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);
        unsafe void Compare([Optional] IMFAttributes? pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);
        unsafe void GetUINT32(Guid* guidKey, out uint punValue);
        unsafe void GetUINT64(Guid* guidKey, out ulong punValue);
        unsafe void GetDouble(Guid* guidKey, out double pfValue);
        unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);
        unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);
        /// <summary>
        /// GetStringLength reports the length without the terminator, so a length of 5 needs a
        /// cchBufSize of 6. pcchLength may be null.
        /// </summary>
        unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);
        /// <summary>
        /// The callee allocates the string and the caller frees it with CoTaskMemFree.
        /// GetAllocatedBlob follows the same rule for its buffer.
        /// </summary>
        unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);
        unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);
        /// <summary>
        /// SizeParamIndex 2 points at cbBufSize, so the marshaler copies back that many bytes. Size
        /// pBuf from GetBlobSize; for example, a 16-byte blob needs a 16-byte array.
        /// </summary>
        unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);
        unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);
        unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppv);
        unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);
        unsafe void DeleteItem(Guid* guidKey);
        void DeleteAllItems();
        unsafe void SetUINT32(Guid* guidKey, uint unValue);
        unsafe void SetUINT64(Guid* guidKey, ulong unValue);
        unsafe void SetDouble(Guid* guidKey, double fValue);
        unsafe void SetGUID(Guid* guidKey, Guid* guidValue);
        unsafe void SetString(Guid* guidKey, PCWSTR wszValue);
        /// <summary>
        /// The blob length also comes from cbBufSize, so it must not exceed pBuf.Length.
        /// </summary>
        unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
        unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object? pUnknown);
        /// <summary>
        /// LockStore blocks other threads from the store until UnlockStore is called, so each lock
        /// needs a matching unlock.
        /// </summary>
        void LockStore();
        void UnlockStore();
        void GetCount(out uint pcItems);
        unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] PROPVARIANT_unmanaged* pValue);
        void CopyAllItems(IMFAttributes? pDest);
        unsafe void GetMajorType(Guid* pguidMajorType);
        unsafe void IsCompressedFormat(BOOL* pfCompressed);
        void IsEqual(IMFMediaType? pIMediaType, out uint pdwFlags);
        unsafe void GetRepresentation(Guid guidRepresentation, void** ppvRepresentation);
        unsafe void FreeRepresentation(Guid guidRepresentation, void* pvRepresentation);
        /// <summary>
        /// PreserveSig keeps the native return value, so this call returns the format pointer
        /// directly and raises no exception. The memory behind it stays owned by the media type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        unsafe MFVIDEOFORMAT* GetVideoFormat();
        unsafe void GetVideoRepresentation(Guid guidRepresentation, void** ppvRepresentation, int lStride);
    }
}
