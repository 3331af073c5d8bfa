/*
 * Turns the COM CreateByteStreamProxy call into a typed one: it requests the interface ID of T,
 * converts the returned raw pointer into a managed object of type T, and then releases that raw
 * pointer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IMFByteStreamProxyClassFactory_Extensions
{
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe void CreateByteStreamProxy<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this IMFByteStreamProxyClassFactory @this, IMFByteStream pByteStream, IMFAttributes pAttributes, out T ppvObject)
        where T : class
    {
        // Starts at null so the finally block releases only a pointer that the call actually
        // filled.
        void* ppvObject2 = default;

        try
        {
            Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.CreateByteStreamProxy(pByteStream, pAttributes, &riid, out ppvObject2);
            ppvObject = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvObject2);
        }
        finally
        {
            if (ppvObject2 != default)
            {
                // Drops the reference that the native call returned, whether the cast succeeded or
                // threw.
                Marshal.Release((nint)ppvObject2);
            }
        }
    }
}
