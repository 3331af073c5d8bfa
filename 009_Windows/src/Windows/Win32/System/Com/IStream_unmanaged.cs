namespace Windows.Win32.System.Com;

/// <summary>The native layout of an IStream pointer. Fields of Win32 structs hold it by pointer; only its vtable pointer is declared.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public unsafe partial struct IStream_unmanaged
{
    /// <summary>The COM object's vtable; its first three slots are IUnknown's QueryInterface, AddRef and Release.</summary>
    public void** lpVtbl;
}
