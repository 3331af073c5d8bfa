/*
 * Activates a class named by a string id through an IMFPMPHostApp and returns the result as the
 * caller's chosen type T. The id is pinned as a wide-character pointer, T supplies the interface
 * id, and the returned object is converted by the marshaller and then cast to T.
 */
namespace Windows.Win32
{
#pragma warning disable
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static class Media_MediaFoundation_IMFPMPHostApp_Extensions
    {
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void ActivateClassById<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.IMFPMPHostApp @this, string id, global::Windows.Win32.System.Com.IStream pStream, out T ppv) where T : class
        {
            // Fixing a string yields a pointer to its first character, and .NET strings keep a
            // null character after their last one, so the pointer can serve as PCWSTR; a null id
            // gives a null pointer.
            fixed (char* pId = id)
            {
                global::System.Guid riid2 = global::WinRT.ComOrWinRTObjectMarshaller.GetIID<T>();
                object _ppv;
                @this.ActivateClassById((global::Windows.Win32.Foundation.PCWSTR)pId, pStream, &riid2, out _ppv);
                ppv = (T)global::WinRT.ComOrWinRTObjectMarshaller.ConvertToManaged(_ppv);
            }

        }

    }

#pragma warning restore
}
