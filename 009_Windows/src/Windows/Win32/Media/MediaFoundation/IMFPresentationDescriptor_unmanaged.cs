/*
 * Wraps a COM interface pointer to an attribute store keyed by Guid that can also hand out stream
 * descriptors by index, and adds overloads that take managed references in place of raw pointers.
 * Most overloads pin the caller's Guid key with fixed, plus an out or ref result wherever the
 * pointer overload expects a pointer, then pass everything to the pointer-taking method of the
 * same name, so no pinned address outlives the call. Most methods address an entry by its key;
 * GetItemByIndex and GetStreamDescriptorByIndex read by position instead. QueryInterface and
 * GetUnknown map T to an IID, turn the returned pointer into a managed T, and release the raw
 * pointer in a finally block.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1069:EnumsShouldNotHaveDuplicatedValues", Justification = "Conflicts allowed")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1712:DoNotPrefixEnumValuesWithTypeName", Justification = "Microsoft")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
[global::System.Runtime.InteropServices.Guid("03CB2711-24D7-4DB6-A17F-F3A7A479A536")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public partial struct IMFPresentationDescriptor_unmanaged : IComIID
{
    /// <summary>
    /// Holds the same identifier as the Guid attribute on the struct, spelled out as the Guid
    /// constructor's 32-bit part, two 16-bit parts and eight bytes; if one of the two is changed,
    /// the other has to change with it.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new(0x03CB2711, 0x24D7, 0x4DB6, 0xA1, 0x7F, 0xF3, 0xA7, 0xA4, 0x79, 0xA5, 0x36);

#pragma warning disable CS0169
    private unsafe void** lpVtbl;
#pragma warning restore CS0169

    /// <summary>
    /// Asks the object for the interface that matches T. The IID comes from
    /// ComOrWinRTObjectMarshaller.GetIID&lt;T&gt;, the pointer overload fills ppvObjectLocal, and
    /// that pointer is converted to a managed T. The HRESULT is returned rather than thrown, so
    /// callers should check it before relying on ppvObject.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(out T ppvObject)
        where T : class
    {
        // Starts as null so the finally block can tell whether any pointer came back.
        void* ppvObjectLocal = default;
        try
        {
            // riid is a stack local, so its address can be taken and passed without pinning.
            global::System.Guid riid = global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.GetIID<T>();
            global::Windows.Win32.Foundation.HRESULT __result_ = QueryInterface(&riid, &ppvObjectLocal);
            // The cast throws InvalidCastException if the converted object is not a T; the finally
            // block still runs in that case.
            ppvObject = (T)global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvObjectLocal);
            return __result_;
        }
        finally
        {
            // The raw reference is released on every exit, including when GetIID, the call or the
            // cast throws; the check skips Release when no pointer came back.
            if ((nuint)ppvObjectLocal != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvObjectLocal);
            }
        }
    }

    /// <summary>
    /// OverloadResolutionPriority(1) makes C# prefer this overload when a call could also bind to
    /// another GetItem. pValue is forwarded by ref unchanged, so the caller's PROPVARIANT is filled
    /// in place by the pointer overload.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetItem(in global::System.Guid guidKey, ref global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged pValue)
    {
        // The key must be pinned because an in argument can refer to a field of a heap object that
        // the garbage collector could move during the native call.
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetItem(pGuidKeyLocal, ref pValue);
        }
    }

    /// <summary>
    /// Both the result slot and the key are pinned, and pType is written only through the pinned
    /// pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetItemType(in global::System.Guid guidKey, out global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE pType)
    {
        // The two fixed statements share one block, so both pins hold for the whole call.
        fixed (global::Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE* pTypeLocal = &pType)
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            GetItemType(pGuidKeyLocal, pTypeLocal);
        }
    }

    /// <summary>
    /// Only the key and the BOOL result are pinned; Value is forwarded by in reference, and
    /// pbResult receives whatever the pointer overload writes through its pinned address.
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
    /// pTheirs is already a pointer and goes through as given, null included, since it is marked
    /// Optional; MatchType is passed unchanged, and only pbResult needs pinning.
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
    /// Pins only the key; punValue is forwarded as an out reference, so the pointer overload writes
    /// straight into the caller's variable.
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
    /// Same shape as GetUINT32 but with a 64-bit result.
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
    /// Same shape as GetUINT32 but with a double result.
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
    /// Both Guids are pinned: the key that is read and the slot that the pointer overload writes
    /// the stored Guid into.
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
    /// Pins the key and forwards pcchLength as an out reference for the character count.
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
    /// The Span's length becomes the buffer size in characters: a 64-char Span is passed as 64.
    /// pcchLength is pinned so a length can be written back. An empty Span pins to a null pointer
    /// with a size of 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetString(in global::System.Guid guidKey, global::System.Span<char> pwszValue, ref uint pcchLength)
    {
        fixed (uint* pcchLengthLocal = &pcchLength)
        fixed (char* pszValueLocal = &pwszValue.GetPinnableReference())
        fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
        {
            // The uint cast cannot lose anything because a Span length is never negative.
            GetString(pGuidKeyLocal, (global::Windows.Win32.Foundation.PWSTR)pszValueLocal, (uint)pwszValue.Length, pcchLengthLocal);
        }
    }

    /// <summary>
    /// Same as the overload above except that null goes in place of the length pointer, so no
    /// length is returned to the caller.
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
    /// Pins the caller's PWSTR so the pointer overload can store a string pointer in it; no
    /// characters are copied here, and ppwszValue ends up holding whatever pointer the call stored,
    /// with pcchLength giving its length.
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
    /// Pins the key and forwards pcbBlobSize as an out reference for the byte count.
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
    /// pBuf is the first byte of the caller's buffer and is forwarded by reference, with cbBufSize
    /// as its capacity, so at least cbBufSize bytes must be writable from pBuf onward. pcbBlobSize
    /// is pinned to receive a size.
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
    /// Same call without a size result: null is passed where the size pointer would go.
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
    /// ppBuf is already a raw pointer to the caller's byte pointer and is forwarded unpinned, so
    /// the caller must keep that slot at a fixed address for the call.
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
    /// Reads the object stored under guidKey as interface T: GetIID&lt;T&gt; supplies the IID, the
    /// pointer overload fills ppvLocal, and the result is converted to a managed T. Unlike
    /// QueryInterface, this method returns no HRESULT.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetUnknown<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(in global::System.Guid guidKey, out T ppv)
        where T : class
    {
        // Declared outside the try and the fixed block so that the finally block can still reach
        // it after the pin has ended.
        void* ppvLocal = default;
        try
        {
            fixed (global::System.Guid* pGuidKeyLocal = &guidKey)
            {
                // riid lives on the stack, so its address can be passed as is.
                global::System.Guid riid = global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.GetIID<T>();
                GetUnknown(pGuidKeyLocal, &riid, &ppvLocal);
                ppv = (T)global::WindowsRuntime.InteropServices.ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
            }
        }
        finally
        {
            // Releases the raw reference on every exit, including when the call, the conversion or
            // the cast throws; a null pointer is left alone.
            if ((nuint)ppvLocal != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppvLocal);
            }
        }
    }

    /// <summary>
    /// Pins the key and passes Value by in reference, so this method makes no copy of the
    /// PROPVARIANT.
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
    /// Pins the key and passes it on; no other argument is involved.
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
    /// Both the key and the value are passed as pointers, so both are pinned; the order of the
    /// fixed statements has no effect on the arguments.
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
    /// fixed on a string pins its characters in place without copying them, and a null string
    /// yields a null pointer, which is passed on unchanged.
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
    /// pBuf is the first of cbBufSize bytes and is forwarded by in reference. For a 16-byte array
    /// arr, the call is SetBlob(key, arr[0], 16), and all 16 bytes must follow arr[0].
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
    /// pUnknown is passed through as given; this method neither adds nor releases a reference on
    /// it.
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
    /// Reads the entry at position unIndex rather than by key: the entry's Guid key is written
    /// through the pinned pguidKey pointer, and its value goes into pValue.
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

    /// <summary>
    /// Pins the BOOL selection flag and forwards ppDescriptor as an out pointer; the interface
    /// pointer that comes back is raw, and this method does not release it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe void GetStreamDescriptorByIndex(uint dwIndex, out global::Windows.Win32.Foundation.BOOL pfSelected, out global::Windows.Win32.Media.MediaFoundation.IMFStreamDescriptor_unmanaged* ppDescriptor)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* pfSelectedLocal = &pfSelected)
        {
            GetStreamDescriptorByIndex(dwIndex, pfSelectedLocal, out ppDescriptor);
        }
    }
}
