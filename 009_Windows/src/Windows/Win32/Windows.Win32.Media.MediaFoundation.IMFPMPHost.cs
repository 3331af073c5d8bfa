/*
 * Creates an object on an IMFPMPHost by class id and returns it as the caller's chosen type T. The
 * class id is pinned, T supplies the requested interface id, the native call returns an untyped
 * object, and the marshaller converts that object to managed form before it is cast to T.
 */
namespace Windows.Win32
{
#pragma warning disable
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static class Media_MediaFoundation_IMFPMPHost_Extensions
    {
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateObjectByCLSID<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.IMFPMPHost @this, in global::System.Guid clsid, global::Windows.Win32.System.Com.IStream pStream, out T ppv) where T : class
        {
            // The Guid is passed by readonly reference, so it is pinned to give the native call a
            // stable pointer to it.
            fixed (global::System.Guid* pclsid = &clsid)
            {
                global::System.Guid riid2 = global::WinRT.ComOrWinRTObjectMarshaller.GetIID<T>();
                object _ppv;
                @this.CreateObjectByCLSID(pclsid, pStream, &riid2, out _ppv);
                // A converted object that is not a T makes this cast throw InvalidCastException.
                ppv = (T)global::WinRT.ComOrWinRTObjectMarshaller.ConvertToManaged(_ppv);
            }

        }

    }

#pragma warning restore
}
