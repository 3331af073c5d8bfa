/*
 * Wraps a native Windows Runtime create-resources event-args object. The public constructor
 * activates a new native object through a factory that is cached per context. The internal
 * constructor wraps an existing reference instead. `TrackAsyncAction`, `GetTrackedAction` and
 * `Reason` forward to the native interface held in `_inner`. Equality, hashing and interface
 * queries work on the native pointer, as in the other wrapper classes here.
 */
namespace Microsoft.Graphics.Canvas.UI
{
    using global::System;
    using global::System.Collections.Concurrent;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::WinRT;
    using global::WinRT.Interop;

    [WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgsRcwFactory]
    [ProjectedRuntimeClass(typeof(ICanvasCreateResourcesEventArgs))]
    public sealed partial class CanvasCreateResourcesEventArgs : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CanvasCreateResourcesEventArgs>
    {
        /// <summary>
        /// The `ICanvasCreateResourcesEventArgs` reference; each forwarded member reads it, and
        /// `ThisPtr` comes from it.
        /// </summary>
        private readonly IObjectReference _inner;
        /// <summary>
        /// The factory reference is reused only from the context that created it; from any other
        /// context the getter below replaces it.
        /// </summary>
        private static volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgsFactory;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        private nint ThisPtr
        {
            get
            {
                if ((object)_inner != null)
                {
                    return _inner.ThisPtr;
                }
                return ((IWinRTObject)this).NativeObject.ThisPtr;
            }
        }

        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgs
        {
            get { return _inner; }
        }

        private static IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgsFactory
        {
            get
            {
                IObjectReference cached = ___objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgsFactory;
                if ((object)cached != null && cached.IsInCurrentContext)
                {
                    return cached;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgsFactory = ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs", global::ABI.Microsoft.Graphics.Canvas.UI.ICanvasCreateResourcesEventArgsFactoryMethods.IID);
            }
        }

        /// <summary>
        /// `Create` returns a raw pointer, and the `finally` disposes it whether or not wrapping it
        /// throws. Registration must follow the assignment of `_inner`, because `ThisPtr` reads
        /// that field. It registers this managed instance against the native pointer before
        /// `ComWrappersHelper.Init` runs on `_inner`.
        /// </summary>
        public CanvasCreateResourcesEventArgs(CanvasCreateResourcesReason createResourcesReason)
        {
            nint created = _ICanvasCreateResourcesEventArgsFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgsFactory, createResourcesReason);
            try
            {
                _inner = ComWrappersSupport.GetObjectReferenceForInterface(created, global::ABI.Microsoft.Graphics.Canvas.UI.ICanvasCreateResourcesEventArgsMethods.IID, false);
            }
            finally
            {
                MarshalInspectable<object>.DisposeAbi(created);
            }
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null; any other pointer goes to `MarshalInspectable` to get its
        /// managed object.
        /// </summary>
        public static CanvasCreateResourcesEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return null;
            }
            return MarshalInspectable<CanvasCreateResourcesEventArgs>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Queries `objRef` for the event-args IID, so `_inner` holds that interface whichever
        /// interface `objRef` refers to.
        /// </summary>
        internal CanvasCreateResourcesEventArgs(IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.UI.ICanvasCreateResourcesEventArgsMethods.IID);
        }

        /// <summary>
        /// Pointer comparison with null treated as zero: two wrappers of one native object are
        /// equal, and null equals only null.
        /// </summary>
        public static bool operator ==(CanvasCreateResourcesEventArgs x, CanvasCreateResourcesEventArgs y)
        {
            nint left = (object)x != null ? x.ThisPtr : IntPtr.Zero;
            nint right = (object)y != null ? y.ThisPtr : IntPtr.Zero;
            return left == right;
        }

        public static bool operator !=(CanvasCreateResourcesEventArgs x, CanvasCreateResourcesEventArgs y)
        {
            return !(x == y);
        }

        public bool Equals(CanvasCreateResourcesEventArgs other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            CanvasCreateResourcesEventArgs other = obj as CanvasCreateResourcesEventArgs;
            return (object)other != null && this == other;
        }

        /// <summary>
        /// Uses the pointer that `==` compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ThisPtr.GetHashCode();
        }

        bool IWinRTObject.HasUnwrappableNativeObject
        {
            get { return true; }
        }

        IObjectReference IWinRTObject.NativeObject
        {
            get { return _inner; }
        }

        /// <summary>
        /// If two threads race, the dictionary that lost the `CompareExchange` is discarded and
        /// both get the stored one.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache
        {
            get { return _queryInterfaceCache ?? MakeQueryInterfaceCache(); }
        }

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData
        {
            get { return _additionalTypeData ?? MakeAdditionalTypeData(); }
        }

        /// <summary>
        /// Hands the action to the native object to track.
        /// </summary>
        public void TrackAsyncAction(global::Windows.Foundation.IAsyncAction action)
        {
            global::ABI.Microsoft.Graphics.Canvas.UI.ICanvasCreateResourcesEventArgsMethods.TrackAsyncAction(_objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgs, action);
        }

        /// <summary>
        /// Reads back from the native object the action that `TrackAsyncAction` handed over.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction GetTrackedAction()
        {
            return global::ABI.Microsoft.Graphics.Canvas.UI.ICanvasCreateResourcesEventArgsMethods.GetTrackedAction(_objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgs);
        }

        /// <summary>
        /// Read from the native object on each access, not cached.
        /// </summary>
        public CanvasCreateResourcesReason Reason
        {
            get { return global::ABI.Microsoft.Graphics.Canvas.UI.ICanvasCreateResourcesEventArgsMethods.get_Reason(_objRef_global__Microsoft_Graphics_Canvas_UI_ICanvasCreateResourcesEventArgs); }
        }

        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        /// <summary>
        /// `IInspectable` queries return `NotHandled` for default handling. Any other IID is
        /// answered only if the native query's HRESULT is non-negative, and `ppv` is zeroed first
        /// for the early return.
        /// </summary>
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
