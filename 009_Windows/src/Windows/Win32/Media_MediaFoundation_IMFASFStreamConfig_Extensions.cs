using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;
using Windows.Win32.System.Com.StructuredStorage;
using static Windows.Win32.PInvoke;

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static unsafe class Media_MediaFoundation_IMFASFStreamConfig_Extensions
{
    public static void GetItem(this IMFASFStreamConfig @this, in global::System.Guid guidKey, ref PROPVARIANT_unmanaged pValue)
    {
        fixed (PROPVARIANT_unmanaged* pValue_ = &pValue)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetItem(guidKey_, pValue_);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GetItem(this IMFASFStreamConfig @this, in global::System.Guid guidKey)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetItem(guidKey_, null);
        }
    }

    public static void GetItemType(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out MF_ATTRIBUTE_TYPE pType)
    {
        fixed (MF_ATTRIBUTE_TYPE* pType_ = &pType)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetItemType(guidKey_, pType_);
        }
    }

    public static void CompareItem(this IMFASFStreamConfig @this, in global::System.Guid guidKey, in PROPVARIANT Value, out BOOL pbResult)
    {
        fixed (BOOL* pbResult_ = &pbResult)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.CompareItem(guidKey_, Value, pbResult_);
        }
    }

    public static void Compare(this IMFASFStreamConfig @this, [Optional] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, out BOOL pbResult)
    {
        fixed (BOOL* pbResult_ = &pbResult)
        {
            @this.Compare(pTheirs, MatchType, pbResult_);
        }
    }

    public static void GetUINT32(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out uint punValue)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetUINT32(guidKey_, out punValue);
        }
    }

    public static void GetUINT64(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out ulong punValue)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetUINT64(guidKey_, out punValue);
        }
    }

    public static void GetDouble(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out double pfValue)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetDouble(guidKey_, out pfValue);
        }
    }

    public static void GetGUID(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out global::System.Guid pguidValue)
    {
        fixed (global::System.Guid* pguidValue_ = &pguidValue)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetGUID(guidKey_, pguidValue_);
        }
    }

    public static void GetStringLength(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out uint pcchLength)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetStringLength(guidKey_, out pcchLength);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GetString(this IMFASFStreamConfig @this, in global::System.Guid guidKey, global::System.Span<char> pwszValue, ref uint pcchLength)
    {
        fixed (uint* pcchLength_ = &pcchLength)
        fixed (char* pwszValue_ = &pwszValue.GetPinnableReference())
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetString(guidKey_, (PWSTR)pwszValue_, (uint)pwszValue.Length, pcchLength_);
        }
    }

    public static void GetString(this IMFASFStreamConfig @this, in global::System.Guid guidKey, global::System.Span<char> pwszValue)
    {
        fixed (char* pwszValue_ = &pwszValue.GetPinnableReference())
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetString(guidKey_, (PWSTR)pwszValue_, (uint)pwszValue.Length, null);
        }
    }

    public static void GetAllocatedString(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out PWSTR ppwszValue, out uint pcchLength)
    {
        fixed (PWSTR* ppwszValue_ = &ppwszValue)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetAllocatedString(guidKey_, ppwszValue_, out pcchLength);
        }
    }

    public static void GetBlobSize(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out uint pcbBlobSize)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetBlobSize(guidKey_, out pcbBlobSize);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GetBlob(this IMFASFStreamConfig @this, in global::System.Guid guidKey, byte[] pBuf, ref uint pcbBlobSize)
    {
        fixed (uint* pcbBlobSize_ = &pcbBlobSize)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetBlob(guidKey_, pBuf, (uint)(pBuf is null ? 0 : pBuf.Length), pcbBlobSize_);
        }
    }

    public static void GetBlob(this IMFASFStreamConfig @this, in global::System.Guid guidKey, byte[] pBuf)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetBlob(guidKey_, pBuf, (uint)(pBuf is null ? 0 : pBuf.Length), null);
        }
    }

    public static void GetAllocatedBlob(this IMFASFStreamConfig @this, in global::System.Guid guidKey, byte** ppBuf, out uint pcbSize)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.GetAllocatedBlob(guidKey_, ppBuf, out pcbSize);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GetUnknown<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this IMFASFStreamConfig @this, in global::System.Guid guidKey, out T ppv)
        where T : class
    {
        void* ppv_ = default;
        try
        {
            fixed (global::System.Guid* guidKey_ = &guidKey)
            {
                global::System.Guid iid = ComOrWinRTObjectMarshaller.GetIID<T>();
                @this.GetUnknown(guidKey_, &iid, out ppv_);
                ppv = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppv_);
            }
        }
        finally
        {
            if ((nuint)ppv_ != 0)
            {
                Marshal.Release((nint)ppv_);
            }
        }
    }

    public static void SetItem(this IMFASFStreamConfig @this, in global::System.Guid guidKey, in PROPVARIANT Value)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetItem(guidKey_, Value);
        }
    }

    public static void DeleteItem(this IMFASFStreamConfig @this, in global::System.Guid guidKey)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.DeleteItem(guidKey_);
        }
    }

    public static void SetUINT32(this IMFASFStreamConfig @this, in global::System.Guid guidKey, uint unValue)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetUINT32(guidKey_, unValue);
        }
    }

    public static void SetUINT64(this IMFASFStreamConfig @this, in global::System.Guid guidKey, ulong unValue)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetUINT64(guidKey_, unValue);
        }
    }

    public static void SetDouble(this IMFASFStreamConfig @this, in global::System.Guid guidKey, double fValue)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetDouble(guidKey_, fValue);
        }
    }

    public static void SetGUID(this IMFASFStreamConfig @this, in global::System.Guid guidKey, in global::System.Guid guidValue)
    {
        fixed (global::System.Guid* guidValue_ = &guidValue)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetGUID(guidKey_, guidValue_);
        }
    }

    public static void SetString(this IMFASFStreamConfig @this, in global::System.Guid guidKey, string wszValue)
    {
        fixed (char* wszValue_ = wszValue)
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetString(guidKey_, (PCWSTR)wszValue_);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void SetBlob(this IMFASFStreamConfig @this, in global::System.Guid guidKey, byte[] pBuf)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetBlob(guidKey_, pBuf, (uint)(pBuf is null ? 0 : pBuf.Length));
        }
    }

    public static void SetUnknown(this IMFASFStreamConfig @this, in global::System.Guid guidKey, object? pUnknown)
    {
        fixed (global::System.Guid* guidKey_ = &guidKey)
        {
            @this.SetUnknown(guidKey_, pUnknown);
        }
    }

    public static void GetItemByIndex(this IMFASFStreamConfig @this, uint unIndex, out global::System.Guid pguidKey, ref PROPVARIANT_unmanaged pValue)
    {
        fixed (PROPVARIANT_unmanaged* pValue_ = &pValue)
        fixed (global::System.Guid* pguidKey_ = &pguidKey)
        {
            @this.GetItemByIndex(unIndex, pguidKey_, pValue_);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void GetItemByIndex(this IMFASFStreamConfig @this, uint unIndex, out global::System.Guid pguidKey)
    {
        fixed (global::System.Guid* pguidKey_ = &pguidKey)
        {
            @this.GetItemByIndex(unIndex, pguidKey_, null);
        }
    }

    public static void GetStreamType(this IMFASFStreamConfig @this, out global::System.Guid pguidStreamType)
    {
        fixed (global::System.Guid* pguidStreamType_ = &pguidStreamType)
        {
            @this.GetStreamType(pguidStreamType_);
        }
    }

    public static void GetPayloadExtension(this IMFASFStreamConfig @this, ushort wPayloadExtensionNumber, out global::System.Guid pguidExtensionSystemID, out ushort pcbExtensionDataSize, ref byte pbExtensionSystemInfo, ref uint pcbExtensionSystemInfo)
    {
        fixed (global::System.Guid* pguidExtensionSystemID_ = &pguidExtensionSystemID)
        {
            @this.GetPayloadExtension(wPayloadExtensionNumber, pguidExtensionSystemID_, out pcbExtensionDataSize, ref pbExtensionSystemInfo, ref pcbExtensionSystemInfo);
        }
    }

    [OverloadResolutionPriority(1)]
    public static void AddPayloadExtension(this IMFASFStreamConfig @this, global::System.Guid guidExtensionSystemID, ushort cbExtensionDataSize, byte[] pbExtensionSystemInfo)
    {
        @this.AddPayloadExtension(guidExtensionSystemID, cbExtensionDataSize, pbExtensionSystemInfo, (uint)(pbExtensionSystemInfo is null ? 0 : pbExtensionSystemInfo.Length));
    }
}
