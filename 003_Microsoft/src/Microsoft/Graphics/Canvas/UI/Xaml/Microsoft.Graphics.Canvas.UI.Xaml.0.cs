/*
 * Wraps two native Windows Runtime event-argument objects, CanvasAnimatedUpdateEventArgs and
 * CanvasDrawEventArgs, as managed classes whose operations are forwarded to a native interface
 * reference. Both classes follow one pattern: a lazily fetched static activation factory creates
 * the native object, the public constructor wraps the returned pointer in _inner and registers
 * this instance against it, and property reads go through _inner to the native getter. Equality
 * and hashing rest on the native pointer, not on managed references. Two lazily built per-instance
 * dictionaries serve the WinRT runtime's lookups, and GetInterface answers COM interface queries
 * by delegating to the native object.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;
using WinRT;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value null

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedUpdateEventArgs))]
    public sealed partial class CanvasAnimatedUpdateEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasAnimatedUpdateEventArgs>
    {
        /// <summary>
        /// Native interface reference set once by either constructor; every forwarded call and the
        /// pointer identity below read it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Raw native pointer that ==, GetHashCode and RegisterObjectForInterface use as this
        /// wrapper's identity.
        /// </summary>
        private nint ThisPtr => _inner == null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgs => _inner;
        /// <summary>
        /// Factory cache shared by all instances; volatile so a reference stored by one thread is
        /// seen by others without a lock.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgsFactory;
        private static global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgsFactory
        {
            get
            {
                // Read the field once into a local so the null test and the context test apply to
                // the same reference even if another thread replaces it meanwhile.
                var factory = ___objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgsFactory;
                // A cached factory is reused only in the COM context it came from; from any other
                // context it is fetched again and overwrites the cache, and with no lock two
                // threads may both fetch, the last store winning.
                if (factory is not null && factory.IsInCurrentContext) return factory;
                return ___objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgsFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs", global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedUpdateEventArgsFactoryMethods.IID);
            }
        }
        public CanvasAnimatedUpdateEventArgs(global::Microsoft.Graphics.Canvas.CanvasTimingInformation timingInformation)
        {
            // Create passes the timing struct to the native factory and returns a raw pointer that
            // this constructor must release in the finally below.
            nint ptr = _ICanvasAnimatedUpdateEventArgsFactoryMethods.Create(_objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgsFactory, timingInformation);
            try
            {
                // Wraps the raw pointer as a reference for the update-args interface, so _inner
                // holds its own reference independent of ptr.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedUpdateEventArgsMethods.IID, false);
            }
            finally
            {
                // Runs even when wrapping throws, so the raw pointer from Create is released on
                // both success and failure.
                MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Must come after _inner is assigned because ThisPtr reads it; records this instance
            // against its native pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs FromAbi(nint thisPtr)
        {
            // A zero pointer yields null instead of a wrapper around nothing.
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedUpdateEventArgs>.FromAbi(thisPtr);
        }
        internal CanvasAnimatedUpdateEventArgs(WinRT.IObjectReference objRef)
        {
            // Used when a native reference already exists: As queries it for the update-args
            // interface, with no factory call and no registration step.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedUpdateEventArgsMethods.IID);
        }
        public static bool operator ==(CanvasAnimatedUpdateEventArgs x, CanvasAnimatedUpdateEventArgs y)
        {
            // Null sides become zero before comparing, so two nulls are equal, null versus a live
            // wrapper is not, and two wrappers over the same native pointer are equal even if they
            // are distinct managed objects.
            return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        }
        public static bool operator !=(CanvasAnimatedUpdateEventArgs x, CanvasAnimatedUpdateEventArgs y)
        {
            return !(x == y);
        }
        public bool Equals(CanvasAnimatedUpdateEventArgs other)
        {
            return this == other;
        }
        public override bool Equals(object obj)
        {
            // Only another CanvasAnimatedUpdateEventArgs can be equal; any other type, or null,
            // gives false.
            return obj is CanvasAnimatedUpdateEventArgs that && this == that;
        }
        /// <summary>
        /// Hashes the same pointer == compares, so wrappers that are equal also hash equally.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Tells the WinRT runtime that NativeObject yields the underlying native reference.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only if the field is still null; a thread
            // that loses the race drops its own, and every caller returns the one stored first.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Fast path skips allocation once the cache exists.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same race-tolerant one-time creation as the query-interface cache.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        // Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedUpdateEventArgs
        public global::Microsoft.Graphics.Canvas.CanvasTimingInformation Timing
        {
            // Each read calls the native getter through _inner; the timing value is not cached on
            // the managed side.
            get => global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedUpdateEventArgsMethods.get_Timing(_objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedUpdateEventArgs);
        }

        /// <summary>
        /// Returns false for every IID, so GetInterface never takes its first branch.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            // Cleared first so every NotHandled return leaves ppv at zero.
            ppv = default;

            if (IsOverridableInterface(iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            else if (global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                // IInspectable is left to the default handling rather than being answered by the
                // native object.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is forwarded to the native object; a non-negative HRESULT means it
            // supplied the interface in ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // The native object lacks the interface, so the query falls back to default handling.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasDrawEventArgs))]
    public sealed partial class CanvasDrawEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasDrawEventArgs>
    {
        /// <summary>
        /// Holds the native draw-args reference; as in the update-args class, it is set once at
        /// construction and read by all members.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner = null;
        private nint ThisPtr => _inner == null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgs => _inner;
        /// <summary>
        /// Separate static cache from the update-args factory, keyed to the draw-args runtime
        /// class.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgsFactory;
        private static global::WinRT.IObjectReference _objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgsFactory
        {
            get
            {
                var factory = ___objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgsFactory;
                // Reuse is limited to the COM context of the cached factory; otherwise a fresh one
                // replaces it.
                if (factory is not null && factory.IsInCurrentContext) return factory;
                return ___objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgsFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs", global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasDrawEventArgsFactoryMethods.IID);
            }
        }
        public CanvasDrawEventArgs(global::Microsoft.Graphics.Canvas.CanvasDrawingSession canvasDrawingSession)
        {
            // The drawing session is handed to the native factory, which returns a raw pointer
            // this constructor owns until released.
            nint ptr = _ICanvasDrawEventArgsFactoryMethods.Create(_objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgsFactory, canvasDrawingSession);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasDrawEventArgsMethods.IID, false);
            }
            finally
            {
                // Releasing here balances Create whether or not the wrap above succeeded.
                MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Registration depends on ThisPtr, which is valid only now that _inner is set.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero) return null;
            // Nonzero pointers go to the runtime marshaler, which produces the managed wrapper.
            return MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.FromAbi(thisPtr);
        }
        internal CanvasDrawEventArgs(WinRT.IObjectReference objRef)
        {
            // Narrows an existing reference to the draw-args interface; no activation factory is
            // touched.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasDrawEventArgsMethods.IID);
        }
        public static bool operator ==(CanvasDrawEventArgs x, CanvasDrawEventArgs y)
        {
            // Example: wrappers a and b over one native pointer compare equal; a versus null
            // compares that pointer with zero and is false.
            return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        }
        public static bool operator !=(CanvasDrawEventArgs x, CanvasDrawEventArgs y)
        {
            return !(x == y);
        }
        public bool Equals(CanvasDrawEventArgs other)
        {
            return this == other;
        }
        public override bool Equals(object obj)
        {
            return obj is CanvasDrawEventArgs that && this == that;
        }
        /// <summary>
        /// Keeps hashing consistent with the pointer-based ==.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first successful exchange installs a dictionary; concurrent callers all get
            // that instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Type data dictionary is built once under the same compare-and-swap pattern.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        // Microsoft.Graphics.Canvas.UI.Xaml.ICanvasDrawEventArgs
        public global::Microsoft.Graphics.Canvas.CanvasDrawingSession DrawingSession
        {
            // Forwards every read to the native draw-args getter; the session is not stored in a
            // managed field.
            get => global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasDrawEventArgsMethods.get_DrawingSession(_objRef_Microsoft_Graphics_Canvas_UI_Xaml_ICanvasDrawEventArgs);
        }
        
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            // ppv starts at zero so the NotHandled paths return no pointer.
            ppv = default;

            if (IsOverridableInterface(iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            else if (global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                // IInspectable queries fall through to default handling, not to the native object.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other IIDs are answered by the native object when its TryAs succeeds with a
            // non-negative HRESULT.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
