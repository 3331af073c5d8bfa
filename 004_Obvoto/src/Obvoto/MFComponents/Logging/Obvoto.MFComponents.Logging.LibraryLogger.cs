/*
 * Wraps a native Windows Runtime logger object for managed callers. Each instance holds a
 * reference queried for the ILibraryLogger interface, and its equality and hashing rest on that
 * reference's native pointer. The static Logger property reads and writes through an
 * activation-factory reference for the statics interface. That reference is cached and fetched
 * again when the cached one is not usable in the current context. Interface-query and
 * extra-type-data caches are created lazily, and custom QueryInterface forwards requests to the
 * native object.
 */
#pragma warning disable CS0168

using ABI.Obvoto.MFComponents.Logging;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Runtime.Versioning;
using System.Threading;
using WinRT;
using WinRT.Interop;

namespace Obvoto.MFComponents.Logging
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Obvoto.MFComponents")]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Obvoto.MFComponents.Logging.ILibraryLogger))]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Obvoto.MFComponents.Logging.LibraryLogger))]
    [global::ABI.Obvoto.MFComponents.Logging.LibraryLoggerRcwFactoryAttribute]
    public sealed partial class LibraryLogger :
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        IWinRTObject,
        IDynamicInterfaceCastable,
        IUnmanagedVirtualMethodTableProvider
    {
        private nint ThisPtr => _inner?.ThisPtr ?? ((IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Logging_ILibraryLogger => _inner;
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.Logging.LibraryLogger").AsInterface<I>();
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_Logging_ILibraryLoggerStatics
        {
            get
            {
                var objRef = ___objRef_global__Obvoto_MFComponents_Logging_ILibraryLoggerStatics;
                // The cached factory reference is reused only while it is non-null and valid in
                // the calling context; otherwise a new one is fetched and stored in the field.
                if (objRef is not null && objRef.IsInCurrentContext) return objRef;
                return ___objRef_global__Obvoto_MFComponents_Logging_ILibraryLoggerStatics = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.Logging.LibraryLogger", global::ABI.Obvoto.MFComponents.Logging.ILibraryLoggerStaticsMethods.IID);
            }
        }
        public static global::Obvoto.MFComponents.Logging.ILogger Logger
        {
            get => global::ABI.Obvoto.MFComponents.Logging.ILibraryLoggerStaticsMethods.get_Logger(_objRef_global__Obvoto_MFComponents_Logging_ILibraryLoggerStatics);
            set => global::ABI.Obvoto.MFComponents.Logging.ILibraryLoggerStaticsMethods.set_Logger(_objRef_global__Obvoto_MFComponents_Logging_ILibraryLoggerStatics, value);
        }
        /// <summary>
        /// A zero pointer maps to null instead of a wrapper.
        /// </summary>
        public static global::Obvoto.MFComponents.Logging.LibraryLogger FromAbi(nint thisPtr) => thisPtr is default(nint) ? null : MarshalInspectable<global::Obvoto.MFComponents.Logging.LibraryLogger>.FromAbi(thisPtr);

        internal LibraryLogger(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for the ILibraryLogger IID; every instance member and
            // the identity pointer use the resulting reference.
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.Logging.ILibraryLoggerMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, so two distinct wrappers around the same interface pointer are
        /// equal, and two nulls are equal because both map to zero.
        /// </summary>
        public static bool operator ==(LibraryLogger x, LibraryLogger y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(LibraryLogger x, LibraryLogger y) => !(x == y);
        public bool Equals(LibraryLogger other) => this == other;
        public override bool Equals(object obj) => obj is LibraryLogger other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;
        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The new dictionary is installed only if the field is still null. Threads racing here
            // therefore all return the one stored instance, and the losing dictionaries are
            // dropped.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private bool IsOverridableInterface(in Guid iid)
        {
            // No IID is treated as overridable, so only the IInspectable check below can
            // short-circuit the lookup.
            return false;
        }

        CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            // Answers NotHandled for IInspectable so the runtime's default handling supplies it.
            if (IsOverridableInterface(iid) ||
                WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs yields an HRESULT; any non-negative value means success, and ppv then holds
            // the native interface pointer for the caller.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
