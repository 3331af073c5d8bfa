/*
 * Wraps a native Windows Runtime encoder object that also implements Windows.Media
 * IMediaExtension, so it can be configured with a property set through SetProperties. The public
 * constructor activates through a cached factory, while FromAbi and the internal constructor wrap
 * an existing native object. A separate statics reference, requested with its own interface id and
 * renewed when the context changes, serves four static values: three format GUIDs and a property
 * name string. The IMediaExtension reference is obtained from the native object only when first
 * needed.
 */
using System;
using System.Runtime.InteropServices;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType($"Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.PassthroughEncoder))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.PassthroughEncoderRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IPassthroughEncoder))]
    public sealed partial class PassthroughEncoder : global::Windows.Media.IMediaExtension, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoder => _inner;
        /// <summary>
        /// The cached factory is reused only inside the context it was obtained in. From another
        /// context it is fetched again by class name and stored over the old one.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder => ___objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder is var o && o is not null && o.IsInCurrentContext ? o : ___objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.PassthroughEncoder");
        public PassthroughEncoder()
        {
            // Activates a new native instance and narrows it to the encoder's own interface, held
            // in _inner.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_PassthroughEncoder, global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderMethods.IID);
            // Registers this wrapper for its native pointer, so later marshaling of that pointer
            // can return this object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Fetches the activation factory by class name on every call, without using the cached
        /// field, and returns it as interface T.
        /// </summary>
        public static T As<T>()
        {
            return global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.PassthroughEncoder").AsInterface<T>();
        }

        /// <summary>
        /// This reference is kept apart from the factory reference above because it is requested
        /// with the statics interface id. Like that one, it is reused only within its own context.
        /// </summary>
        private static WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics => ___objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics is var o && o is not null && o.IsInCurrentContext ? o : ___objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.PassthroughEncoder", global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.IID);
        /// <summary>
        /// Each of the four static properties calls the statics interface anew; none of them caches
        /// its value.
        /// </summary>
        public static global::System.Guid CustomAV1FormatGuid => global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_CustomAV1FormatGuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
        public static global::System.Guid CustomH264FormatGuid => global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_CustomH264FormatGuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
        public static global::System.Guid CustomHEVCFormatGuid => global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_CustomHEVCFormatGuid(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);
        public static global::System.String PassthroughEncoderTypeProperty => global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStaticsMethods.get_PassthroughEncoderTypeProperty(_objRef_global__Obvoto_MFComponents_MediaCapture_IPassthroughEncoderStatics);

/// <summary>
/// A zero pointer gives null. Otherwise MarshalInspectable yields the wrapper, which is then cast
/// to this class.
/// </summary>
public static global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder FromAbi(nint thisPtr) => thisPtr == default ? null : (global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder)global::WinRT.MarshalInspectable<Obvoto.MFComponents.MediaCapture.PassthroughEncoder>.FromAbi(thisPtr);

        internal PassthroughEncoder(global::WinRT.IObjectReference objRef)
        {
            // Wraps an existing native object; nothing is activated, and the reference is only
            // narrowed to the encoder interface.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderMethods.IID);
        }

        /// <summary>
        /// Compares native pointers with null as zero. Two nulls are equal, and so are two wrappers
        /// over one native object.
        /// </summary>
        public static bool operator ==(PassthroughEncoder x, PassthroughEncoder y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        public static bool operator !=(PassthroughEncoder x, PassthroughEncoder y) => !(x == y);
        public bool Equals(PassthroughEncoder other) => this == other;
        public override bool Equals(object obj) => obj is PassthroughEncoder o && this == o;
        /// <summary>
        /// Uses the same pointer as ==, so equal wrappers hash the same.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The dictionary is published atomically. If threads race, only the first one stored
            // is kept and returned to all of them.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        private WinRT.IObjectReference Make___objRef_global__Windows_Media_IMediaExtension()
        {
            // Queries the native object for IMediaExtension and stores the result only if the
            // field is still null. A thread that loses the race returns the reference already
            // stored, not its own.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Media_IMediaExtension, (global::WinRT.IObjectReference)((IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.Windows.Media.IMediaExtensionMethods.IID), null);
            return ___objRef_global__Windows_Media_IMediaExtension;
        }
        /// <summary>
        /// Built on first use, so a wrapper that never calls SetProperties never queries for
        /// IMediaExtension.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Windows_Media_IMediaExtension => ___objRef_global__Windows_Media_IMediaExtension ?? Make___objRef_global__Windows_Media_IMediaExtension();

        // Windows.Media.IMediaExtension
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
        public unsafe void SetProperties(global::Windows.Foundation.Collections.IPropertySet configuration) => ABI.Windows.Media.IMediaExtensionMethods.SetProperties(_objRef_global__Windows_Media_IMediaExtension, configuration);
        /// <summary>
        /// Always returns false, so GetInterface declines no interface other than IInspectable.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }

        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left NotHandled so the runtime answers it through its default query
            // path.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is requested from the native object. A non-negative HRESULT means ppv
            // holds the interface pointer; otherwise the result is NotHandled.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
