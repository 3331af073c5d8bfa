using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32;

/// <summary>Provides type-safe access to the methods of the native COM interface <see cref="IMFRemoteProxy"/>.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IMFRemoteProxy_Extensions
{
    /// <summary>Creates an interface pointer from the underlying remote object for a class proxy.</summary>
    /// <param name="this">The object on which to call the method.</param>
    /// <param name="ppv">Receives the requested interface pointer.</param>
    [OverloadResolutionPriority(1)]
    public static unsafe void GetRemoteObject<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)]T>(this IMFRemoteProxy @this, out T ppv)
        where T : class
    {
        // Null until the native call returns a pointer, so a failed call leaves nothing to
        // release.
        void* ntv_ppv = default;

        try
        {
            // The interface id of T selects which interface of the remote object is returned.
            Guid IID_ppv = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetRemoteObject(&IID_ppv, out ntv_ppv);
            ppv = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ntv_ppv)!;
        }
        finally
        {
            // The returned reference is released on every path, even when conversion or the cast
            // to T throws.
            if ((nuint)ntv_ppv != 0)
            {
                Marshal.Release((nint)ntv_ppv);
            }
        }
    }

    /// <summary>Creates an activation object for the host side of an hybrid Media Foundation transform (MFT). This method can only be called for activate objects that have a registered CLSID, and that are located on the server.</summary>
    /// <param name="this">The object on which to call the method.</param>
    /// <param name="ppv">Receives the requested interface pointer.</param>
    [OverloadResolutionPriority(1)]
    public static unsafe void GetRemoteHost<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)]T>(this IMFRemoteProxy @this, out T ppv)
        where T : class
    {
        void* ntv_ppv = default;

        try
        {
            Guid IID_ppv = ComOrWinRTObjectMarshaller.GetIID<T>();
            // Same steps as GetRemoteObject, here for the host activation object.
            @this.GetRemoteHost(&IID_ppv, out ntv_ppv);
            ppv = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ntv_ppv)!;
        }
        finally
        {
            if ((nuint)ntv_ppv != 0)
            {
                Marshal.Release((nint)ntv_ppv);
            }
        }
    }
}
