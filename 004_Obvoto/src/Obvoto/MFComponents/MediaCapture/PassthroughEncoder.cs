/*
 * Wraps a native Windows Runtime object, created through the class's activation factory, so
 * managed code can use it as a Windows.Media IMediaExtension. Each instance keeps one object
 * reference to the native default interface in _inner. Every other interface it needs is queried
 * from that reference on first use and then cached. Static members reach a separately cached
 * statics interface that returns three format GUIDs and a property-name string. Equality, hashing
 * and custom QueryInterface all act on the native pointer, so two wrappers of one native object
 * behave as the same object.
 */
using Obvoto.MFComponents.MediaCapture;
using ABI.Obvoto.MFComponents.MediaCapture;
using ABI.Windows.Media;
using System;
using System.Collections.Concurrent;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;
namespace Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// These attributes tie the managed class to its Windows Runtime class name, its ABI helper
    /// type and the factory that builds wrappers, so the WinRT marshaller can map native pointers
    /// back to this type.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.PassthroughEncoder))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.PassthroughEncoderRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IPassthroughEncoder))]
    public sealed class PassthroughEncoder : global::Windows.Media.IMediaExtension, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Set once by either constructor and never reassigned; the default-interface reference,
        /// ThisPtr, NativeObject and equality all read it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Starts null and is filled lazily by Make___objRef_global__Windows_Media_IMediaExtension;
        /// SetProperties goes through it.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__Windows_Media_IMediaExtension;
        /// <summary>
        /// Shared by all instances; holds the activation factory for the runtime class and is
        /// replaced when the calling thread's COM context differs from the one it was obtained in.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder;
        private static global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics;
        /// <summary>
        /// Lazily created per instance by MakeQueryInterfaceCache and handed to the WinRT runtime
        /// through IWinRTObject.QueryInterfaceCache.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoder => _inner;
        /// <summary>
        /// Raw native pointer used for registration, equality and hashing; it reads _inner directly
        /// when set, and otherwise goes through NativeObject.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Queries the native object for IMediaExtension and stores the result only if the field is
        /// still null, so racing threads can each query but all return the single stored reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Media_IMediaExtension()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_IMediaExtension, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Media.IMediaExtensionMethods.IID), null);
            return ___objRef_global__Windows_Media_IMediaExtension;
        }
        /// <summary>
        /// Fast path returns the cached reference; only the first use pays for the QueryInterface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Media_IMediaExtension => ___objRef_global__Windows_Media_IMediaExtension ?? Make___objRef_global__Windows_Media_IMediaExtension();
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder
        {
            get
            {
                // A cached factory is reused only while IsInCurrentContext holds; otherwise a
                // fresh factory is fetched for the current context and stored, overwriting the old
                // one.
                if (!(___objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder is global::WinRT.IObjectReference _obj) || !_obj.IsInCurrentContext)
                {
                    return ___objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.PassthroughEncoder");
                }
                return _obj;
            }
        }
        /// <summary>
        /// Creates a new native instance rather than wrapping an existing one.
        /// </summary>
        public PassthroughEncoder()
        {
            // Activates through the cached factory and asks for the class's default interface IID,
            // so _inner points at that interface.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder, ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderMethods.IID);
            // Needs ThisPtr, and therefore _inner from the step above, so the native pointer can
            // be mapped back to this managed wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Fetches the activation factory afresh on every call, bypassing the static cache, and
        /// casts it to the requested interface type I.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.PassthroughEncoder").AsInterface<I>();
        /// <summary>
        /// Same context-checked caching as the instance factory, but the factory is requested for
        /// the statics interface IID; every static property below reads through it.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics
        {
            get
            {
                if (!(___objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics is global::WinRT.IObjectReference _obj) || !_obj.IsInCurrentContext)
                {
                    return ___objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.PassthroughEncoder", ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.IID);
                }
                return _obj;
            }
        }
        /// <summary>
        /// Read from the native statics object on each access; the value is not stored on the
        /// managed side.
        /// </summary>
        public static global::System.Guid CustomAV1FormatGuid
        {
            get
            {
                return ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_CustomAV1FormatGuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
            }
        }
        public static global::System.Guid CustomH264FormatGuid
        {
            get
            {
                return ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_CustomH264FormatGuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
            }
        }
        public static global::System.Guid CustomHEVCFormatGuid
        {
            get
            {
                return ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_CustomHEVCFormatGuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
            }
        }
        /// <summary>
        /// Returned as a string from the statics interface on every read, like the GUID properties
        /// above.
        /// </summary>
        public static string PassthroughEncoderTypeProperty
        {
            get
            {
                return ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_PassthroughEncoderTypeProperty(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
            }
        }
        /// <summary>
        /// A zero pointer yields null; any other pointer goes to MarshalInspectable, which can
        /// return an existing wrapper for that native object.
        /// </summary>
        public static global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder)global::WinRT.MarshalInspectable<global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object without activation, narrowing the given reference to the
        /// default interface; the registration calls of the public constructor are not made here.
        /// </summary>
        internal PassthroughEncoder(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderMethods.IID);
        }
        /// <summary>
        /// Compares native pointers, with null treated as pointer 0: two wrappers of pointer 0x1000
        /// are equal, null == null is 0 == 0 and true, and null against a live wrapper is false.
        /// </summary>
        public static bool operator ==(PassthroughEncoder x, PassthroughEncoder y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(PassthroughEncoder x, PassthroughEncoder y) => !(x == y);
        public bool Equals(PassthroughEncoder other) => this == other;
        public override bool Equals(object obj) => obj is PassthroughEncoder o && this == o;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Publishes a new dictionary only if none exists yet; a losing thread's dictionary is
        /// discarded and every caller gets the stored one.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Forwards the configuration to the native IMediaExtension through the lazily queried
        /// reference.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public void SetProperties(global::Windows.Foundation.Collections.IPropertySet configuration)
        {
            ABI.Windows.Media.IMediaExtensionMethods.SetProperties(_objRef_global__Windows_Media_IMediaExtension, configuration);
        }
        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable test can stop
        /// forwarding.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Called when native code queries the managed wrapper for an interface.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left NotHandled so the runtime's default handling answers it.
            if (IsOverridableInterface(iid) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Every other IID is forwarded to the native object; a non-negative HRESULT means
            // success and ppv then holds the interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
