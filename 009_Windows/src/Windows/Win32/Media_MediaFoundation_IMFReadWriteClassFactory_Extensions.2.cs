/*
 * Wraps the two creation methods of a Media Foundation read/write class factory so callers name
 * the wanted interface as a type argument. Each wrapper pins its inputs, gets an interface ID for
 * T and calls the factory's pointer-based overload. It then converts the returned object and casts
 * it to T.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public static class Media_MediaFoundation_IMFReadWriteClassFactory_Extensions
{
    /// <summary>
    /// Priority 1 makes the compiler choose this overload over equally applicable overloads of
    /// lower priority.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
    public unsafe static void CreateInstanceFromURL<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembersAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.IMFReadWriteClassFactory @this, in global::System.Guid clsid, global::System.String pwszURL, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.IMFAttributes? pAttributes, out T ppvObject) where T: class
    {
        // Pinning keeps the string still while its address is passed as a wide-string pointer; a
        // null string yields a null pointer.
        fixed (char* pwszURL2 = pwszURL)
        fixed (global::System.Guid* clsid2 = &clsid)
        {
            // The IID is kept in a local so that its address can be passed.
            var __iid_ppvObject = ComOrWinRTObjectMarshaller.GetIID<T>();
            object __ppvObject;
            @this.CreateInstanceFromURL(clsid2, (global::Windows.Win32.Foundation.PCWSTR)pwszURL2, pAttributes, &__iid_ppvObject, out __ppvObject);
            // The cast throws InvalidCastException if the converted object is not a T.
            ppvObject = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppvObject);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
    public unsafe static void CreateInstanceFromObject<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembersAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.IMFReadWriteClassFactory @this, in global::System.Guid clsid, global::System.Object punkObject, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.IMFAttributes? pAttributes, out T ppvObject) where T: class
    {
        fixed (global::System.Guid* clsid2 = &clsid)
        {
            var __iid_ppvObject = ComOrWinRTObjectMarshaller.GetIID<T>();
            object __ppvObject;
            // The source object is passed as it is, so only the CLSID needs pinning here.
            @this.CreateInstanceFromObject(clsid2, punkObject, pAttributes, &__iid_ppvObject, out __ppvObject);
            ppvObject = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppvObject);
        }
    }

}
