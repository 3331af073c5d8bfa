/*
 * Wraps IDXGIObject's private-data and GetParent members in extension methods. These take a Guid
 * by `in`, byte spans, or a generic interface type, pin what they pass, and release any raw COM
 * pointer they receive.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static unsafe class Graphics_Dxgi_IDXGIObject_Extensions
{
    /// <summary>
    /// The span length becomes the size, so an empty span means a null pointer and size 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
    {
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.SetPrivateData(pName, (uint)pData.Length, _pData);
    }

    public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object? pUnknown)
    {
        fixed (global::System.Guid* pName = &Name)
            @this.SetPrivateDataInterface(pName, pUnknown);
    }

    public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
    {
        fixed (global::System.Guid* pName = &Name)
        fixed (byte* _pData = &pData.GetPinnableReference())
            @this.GetPrivateData(pName, ref pDataSize, _pData);
    }

    /// <summary>
    /// The IID comes from T. The raw pointer is converted to T and then released in finally.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, out T ppParent) where T : class
    {
        void* ppParent_local = default;
        try
        {
            global::System.Guid __ppParent_guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetParent(&__ppParent_guid, out ppParent_local);
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppParent_local)!;
        }
        finally
        {
            // Release is skipped when the call returned no pointer.
            if ((nuint)ppParent_local != 0)
            {
                global::System.Runtime.InteropServices.Marshal.Release((nint)ppParent_local);
            }
        }
    }
}
