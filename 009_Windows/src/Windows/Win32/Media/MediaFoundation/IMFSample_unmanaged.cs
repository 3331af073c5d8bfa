/*
 * Wraps a COM interface pointer to an attribute store keyed by Guid and adds overloads that take
 * managed references in place of raw pointers. Most overloads pin the Guid key with fixed, plus an
 * out or ref result wherever the pointer overload takes a pointer, then call the pointer-taking
 * method of the same name, so no pinned address outlives the call. Results reach the caller
 * through its out and ref variables; only QueryInterface returns an HRESULT. QueryInterface and
 * GetUnknown map T to an IID, convert the returned pointer to a managed object and release the raw
 * pointer in a finally block.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1069:EnumsShouldNotHaveDuplicatedValues", Justification = "Conflicts allowed")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1712:DoNotPrefixEnumValuesWithTypeName", Justification = "Microsoft")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
[global::System.Runtime.InteropServices.Guid("C40A00F2-B93A-4D80-AE8C-5A1C634F58E4")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public partial struct IMFSample_unmanaged : IComIID
{
    /// <summary>
    /// Carries the same identifier as the Guid attribute on the struct, written as the Guid
    /// constructor's 32-bit part, two 16-bit parts and eight bytes; the two have to be kept equal.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new(0xC40A00F2, 0xB93A, 0x4D80, 0xAE, 0x8C, 0x5A, 0x1C, 0x63, 0x4F, 0x58, 0xE4);

#pragma warning disable CS0169
    private unsafe void** lpVtbl;
#pragma warning restore CS0169

    /// <summary>
    /// Requests the interface matching T. GetIID&lt;T&gt; supplies the IID, the pointer overload
    /// writes ppvObjectLocal, and the pointer is converted to a managed T. A failing HRESULT is
    /// handed back rather than thrown, so it should be checked before ppvObject is used.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(out T ppvObject)
        where T : class
    {
        // Null until the call writes it, which lets the finally block know whether there is
        // anything to release.
        void* ppvObjectLocal = default;
        try
        {
            // Kept as a stack local so &riid needs no pinning.
            global::System.Guid riid = global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.GetIID<T>();
            global::Windows.Win32.Foundation.HRESULT __result_ = QueryInterface(&riid, &ppvObjectLocal);
            // The cast throws InvalidCastException when the converted object is not a T, and the
            // finally block runs anyway.
            ppvObject = (T)global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvObjectLocal);
            return __result_;
        }
        finally
        {
            // Releases the raw reference on every path out, including when GetIID, the call or the
            // cast throws; Release is skipped when no pointer was returned.
            if ((nuint)ppvObjectLocal != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvObjectLocal);
            }
        }
    }

    /// <summary>
    /// OverloadResolutionPriority(1) makes C# choose this overload over another GetItem that could
    /// also take the same arguments. The key is pinned, and pValue is forwarded by ref so the
    /// pointer overload fills the caller's PROPVARIANT directly.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetItem(in global::System.Guid guidKey, ref global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged pValue)
    {
        // Pinning is needed because an in argument may refer to a field of a movable heap object.
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetItem(pGuidKeyLocal, ref pValue);
        }
    }

    /// <summary>
    /// Pins both the key and the result slot, so pType is written only through its pinned pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetItemType(in global::System.Guid guidKey, out global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE pType)
    {
        fixed (global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE* pTypeLocal = &pType)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetItemType(pGuidKeyLocal, pTypeLocal);
        }
    }

    /// <summary>
    /// Only the key and pbResult are pinned; Value travels by in reference and is not copied here.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void CompareItem(in global::System.Guid guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged Value, out global::Windows.Win32.Foundation.BOOL pbResult)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* pbResultLocal = &pbResult)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            CompareItem(pGuidKeyLocal, in Value, pbResultLocal);
        }
    }

    /// <summary>
    /// pTheirs is a pointer already and is passed on as given, null included since it is marked
    /// Optional; MatchType goes by copy, and only pbResult needs a pin.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void Compare([global::System.Runtime.InteropServices.Optional]global::Windows.Win32.Media.MediaFoundation.IMFAttributes_unmanaged* pTheirs, global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTES_MATCH_TYPE MatchType, out global::Windows.Win32.Foundation.BOOL pbResult)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* pbResultLocal = &pbResult)
        {
            Compare(pTheirs, MatchType, pbResultLocal);
        }
    }

    /// <summary>
    /// Pins the key alone; punValue goes on as an out reference and receives the result directly.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetUINT32(in global::System.Guid guidKey, out uint punValue)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetUINT32(pGuidKeyLocal, out punValue);
        }
    }

    /// <summary>
    /// As GetUINT32, but with a 64-bit result.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetUINT64(in global::System.Guid guidKey, out ulong punValue)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetUINT64(pGuidKeyLocal, out punValue);
        }
    }

    /// <summary>
    /// As GetUINT32, but with a double result.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetDouble(in global::System.Guid guidKey, out double pfValue)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetDouble(pGuidKeyLocal, out pfValue);
        }
    }


    /// <summary>
    /// Two Guids are pinned: the key to look up and the slot the stored Guid is written into.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetGUID(in global::System.Guid guidKey, out global::System.Guid pguidValue)
    {
        fixed (global::System.Guid* pguidValueLocal = &pguidValue)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetGUID(pGuidKeyLocal, pguidValueLocal);
        }
    }

    /// <summary>
    /// Pins the key and forwards pcchLength as an out reference that receives a character count.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetStringLength(in global::System.Guid guidKey, out uint pcchLength)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetStringLength(pGuidKeyLocal, out pcchLength);
        }
    }

    /// <summary>
    /// Passes the Span's length as the buffer size in characters, so a 32-char Span becomes 32.
    /// pcchLength is pinned so a length can come back. An empty Span pins to a null pointer with a
    /// size of 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetString(in global::System.Guid guidKey, global::System.Span<char> pwszValue, ref uint pcchLength)
    {
        fixed (uint* pcchLengthLocal = &pcchLength)
        fixed (char* pszValueLocal = &pwszValue.GetPinnableReference())
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            // The uint cast is lossless since a Span's length is never negative.
            GetString(pGuidKeyLocal, (global::Windows.Win32.Foundation.PWSTR)pszValueLocal, (uint)pwszValue.Length, pcchLengthLocal);
        }
    }

    /// <summary>
    /// Identical to the overload above except that the length pointer is null, so the caller gets
    /// no length.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetString(in global::System.Guid guidKey, global::System.Span<char> pwszValue)
    {
        fixed (char* pszValueLocal = &pwszValue.GetPinnableReference())
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetString(pGuidKeyLocal, (global::Windows.Win32.Foundation.PWSTR)pszValueLocal, (uint)pwszValue.Length, null);
        }
    }

    /// <summary>
    /// Pins the caller's PWSTR so that the pointer overload can store a string pointer into it;
    /// nothing is copied here, and pcchLength receives the length alongside it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetAllocatedString(in global::System.Guid guidKey, out global::Windows.Win32.Foundation.PWSTR ppwszValue, out uint pcchLength)
    {
        fixed (global::Windows.Win32.Foundation.PWSTR* ppwszValueLocal = &ppwszValue)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetAllocatedString(pGuidKeyLocal, ppwszValueLocal, out pcchLength);
        }
    }

    /// <summary>
    /// Pins the key and forwards pcbBlobSize as an out reference for a byte count.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetBlobSize(in global::System.Guid guidKey, out uint pcbBlobSize)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetBlobSize(pGuidKeyLocal, out pcbBlobSize);
        }
    }

    /// <summary>
    /// pBuf names the first byte of the caller's buffer and is forwarded by reference with
    /// cbBufSize as its capacity, so cbBufSize bytes from pBuf must be writable. pcbBlobSize is
    /// pinned to receive the size.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetBlob(in global::System.Guid guidKey, out byte pBuf, uint cbBufSize, ref uint pcbBlobSize)
    {
        fixed (uint* pcbBlobSizeLocal = &pcbBlobSize)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetBlob(pGuidKeyLocal, out pBuf, cbBufSize, pcbBlobSizeLocal);
        }
    }

    /// <summary>
    /// Same call without a size result, with null in place of the size pointer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetBlob(in global::System.Guid guidKey, out byte pBuf, uint cbBufSize)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetBlob(pGuidKeyLocal, out pBuf, cbBufSize, null);
        }
    }

    /// <summary>
    /// ppBuf is a raw pointer to the caller's byte pointer and goes through unpinned, so its slot
    /// must not move during the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetAllocatedBlob(in global::System.Guid guidKey, byte** ppBuf, out uint pcbSize)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetAllocatedBlob(pGuidKeyLocal, ppBuf, out pcbSize);
        }
    }

    /// <summary>
    /// Fetches the object stored under guidKey as interface T: GetIID&lt;T&gt; gives the IID, the
    /// pointer overload fills ppvLocal, and the pointer is converted to a managed T. No HRESULT is
    /// returned from this method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetUnknown<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(in global::System.Guid guidKey, out T ppv)
        where T : class
    {
        // Declared before the try and outside the fixed block so that the finally block can use it
        // once the pin has ended.
        void* ppvLocal = default;
        try
        {
            fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
            {
                // riid is on the stack, so its address needs no pin.
                global::System.Guid riid = global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.GetIID<T>();
                GetUnknown(pGuidKeyLocal, &riid, &ppvLocal);
                ppv = (T)global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
            }
        }
        finally
        {
            // The raw reference is released however the method exits, including after a throw from
            // the call, the conversion or the cast; a null pointer is skipped.
            if ((nuint)ppvLocal != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvLocal);
            }
        }
    }

    /// <summary>
    /// Pins the key; Value travels by in reference, so this method does not copy the PROPVARIANT.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetItem(in global::System.Guid guidKey, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged Value)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetItem(pGuidKeyLocal, in Value);
        }
    }

    /// <summary>
    /// Pins the key and forwards it; that is the only argument.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void DeleteItem(in global::System.Guid guidKey)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            DeleteItem(pGuidKeyLocal);
        }
    }

    /// <summary>
    /// Only the key is pinned; the 32-bit value is passed by copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetUINT32(in global::System.Guid guidKey, uint unValue)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetUINT32(pGuidKeyLocal, unValue);
        }
    }

    /// <summary>
    /// Only the key is pinned; the 64-bit value is passed by copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetUINT64(in global::System.Guid guidKey, ulong unValue)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetUINT64(pGuidKeyLocal, unValue);
        }
    }

    /// <summary>
    /// Only the key is pinned; the double is passed by copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetDouble(in global::System.Guid guidKey, double fValue)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetDouble(pGuidKeyLocal, fValue);
        }
    }

    /// <summary>
    /// Key and value are both handed over as pointers, so both are pinned; which fixed comes first
    /// does not change the arguments.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetGUID(in global::System.Guid guidKey, in global::System.Guid guidValue)
    {
        fixed (global::System.Guid* pguidValueLocal = &guidValue)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetGUID(pGuidKeyLocal, pguidValueLocal);
        }
    }

    /// <summary>
    /// fixed pins the string's characters in place rather than copying them; a null string gives a
    /// null pointer that is passed on unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetString(in global::System.Guid guidKey, string wszValue)
    {
        fixed (char* pwszValueLocal = wszValue)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetString(pGuidKeyLocal, pwszValueLocal);
        }
    }

    /// <summary>
    /// pBuf is the first of cbBufSize bytes and is forwarded by in reference; for an 8-byte array
    /// arr, the call is SetBlob(key, arr[0], 8), and all 8 bytes must follow arr[0].
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetBlob(in global::System.Guid guidKey, in byte pBuf, uint cbBufSize)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetBlob(pGuidKeyLocal, in pBuf, cbBufSize);
        }
    }

    /// <summary>
    /// pUnknown goes through untouched; this method takes and drops no reference on it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void SetUnknown(in global::System.Guid guidKey, global::Windows.Win32.System.Com.IUnknown* pUnknown)
    {
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            SetUnknown(pGuidKeyLocal, pUnknown);
        }
    }

    /// <summary>
    /// Looks up the entry at position unIndex instead of by key: its Guid key comes back through
    /// the pinned pguidKey pointer, and its value goes into pValue.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetItemByIndex(uint unIndex, out global::System.Guid pguidKey, ref global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged pValue)
    {
        fixed (global::System.Guid* pguidKeyLocal = &pguidKey)
        {
            GetItemByIndex(unIndex, pguidKeyLocal, ref pValue);
        }
    }
}
