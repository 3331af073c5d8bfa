using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32;

/// <summary>Provides type-safe access to the methods of the native COM interface <see cref="IMFReadWriteClassFactory"/>.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IMFReadWriteClassFactory_Extensions
{
    /// <summary>Describes the type of Read/write object to create.</summary>
    /// <param name="this">The object on which to call the method.</param>
    /// <param name="clsid">A class identifier (CLSID) that identifies the object type.</param>
    /// <param name="pwszURL">A string that identifies a resource. The resource can be either a URL or a pathname.</param>
    /// <param name="pAttributes">Optional. A pointer to the <see cref="IMFAttributes"/> interface of an attribute store. The caller can use this parameter to configure the object. The object might ignore some attributes, or the caller might be required to set certain attributes before creating the object. The method sets attribute values on the object's attribute store before returning.</param>
    /// <param name="ppvObject">Receives the requested interface pointer.</param>
    [OverloadResolutionPriority(1)]
    public static unsafe void CreateInstanceFromURL<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)]T>(this IMFReadWriteClassFactory @this, in global::System.Guid clsid, string pwszURL, [global::System.Runtime.InteropServices.Optional] IMFAttributes? pAttributes, out T ppvObject)
        where T : class
    {
        // Starts null so the finally block releases only a pointer the native call actually
        // returned. If the call throws first, nothing is released.
        void* ntv_ppvObject = default;

        try
        {
            // Pins the URL string and the class id so their addresses stay fixed for the whole
            // native call. A null URL is passed as a null pointer.
            fixed (char* pwszURL_ptr = pwszURL)
            fixed (global::System.Guid* clsid_ptr = &clsid)
            {
                // The interface id taken from T tells the factory which interface pointer to
                // return.
                Guid IID_ppvObject = ComOrWinRTObjectMarshaller.GetIID<T>();
                @this.CreateInstanceFromURL(clsid_ptr, (PCWSTR)pwszURL_ptr, pAttributes, &IID_ppvObject, out ntv_ppvObject);
                // The cast throws if the converted object is not a T. The finally block still
                // releases the native pointer.
                ppvObject = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ntv_ppvObject)!;
            }
        }
        finally
        {
            // This method owns the reference carried by the out pointer, and it is released on
            // every path.
            if ((nuint)ntv_ppvObject != 0)
            {
                Marshal.Release((nint)ntv_ppvObject);
            }
        }
    }

    /// <summary>Describes the type of Read/write object to create.</summary>
    /// <param name="this">The object on which to call the method.</param>
    /// <param name="clsid">A class identifier (CLSID) that identifies the object type.</param>
    /// <param name="punkObject">Pointer to the object's <see cref="IUnknown"/> interface.</param>
    /// <param name="pAttributes">Optional. A pointer to the <see cref="IMFAttributes"/> interface of an attribute store. The caller can use this parameter to configure the object. The object might ignore some attributes, or the caller might be required to set certain attributes before creating the object. The method sets attribute values on the object's attribute store before returning.</param>
    /// <param name="ppvObject">Receives the requested interface pointer.</param>
    [OverloadResolutionPriority(1)]
    public static unsafe void CreateInstanceFromObject<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)]T>(this IMFReadWriteClassFactory @this, in global::System.Guid clsid, object punkObject, [global::System.Runtime.InteropServices.Optional] IMFAttributes? pAttributes, out T ppvObject)
        where T : class
    {
        void* ntv_ppvObject = default;

        try
        {
            fixed (global::System.Guid* clsid_ptr = &clsid)
            {
                Guid IID_ppvObject = ComOrWinRTObjectMarshaller.GetIID<T>();
                // Same order as the URL overload: request the interface of T, convert, then
                // release the native reference in the finally block.
                @this.CreateInstanceFromObject(clsid_ptr, punkObject, pAttributes, &IID_ppvObject, out ntv_ppvObject);
                ppvObject = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ntv_ppvObject)!;
            }
        }
        finally
        {
            if ((nuint)ntv_ppvObject != 0)
            {
                Marshal.Release((nint)ntv_ppvObject);
            }
        }
    }
}
