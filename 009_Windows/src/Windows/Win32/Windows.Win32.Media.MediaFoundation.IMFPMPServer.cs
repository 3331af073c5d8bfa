/*
 * Creates an object on an IMFPMPServer by class id and returns it as type T. It differs from the
 * host form only in taking no stream: the class id is pinned, T supplies the interface id, and the
 * marshaller converts the result before the cast.
 */
namespace Windows.Win32
{
#pragma warning disable
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static class Media_MediaFoundation_IMFPMPServer_Extensions
    {
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void CreateObjectByCLSID<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.MediaFoundation.IMFPMPServer @this, in global::System.Guid clsid, out T ppObject) where T : class
        {
            fixed (global::System.Guid* pclsid = &clsid)
            {
                // riid2 is a local on the stack, so taking its address needs no fixed block.
                global::System.Guid riid2 = global::WinRT.ComOrWinRTObjectMarshaller.GetIID<T>();
                object _ppObject;
                @this.CreateObjectByCLSID(pclsid, &riid2, out _ppObject);
                ppObject = (T)global::WinRT.ComOrWinRTObjectMarshaller.ConvertToManaged(_ppObject);
            }

        }

    }

#pragma warning restore
}
