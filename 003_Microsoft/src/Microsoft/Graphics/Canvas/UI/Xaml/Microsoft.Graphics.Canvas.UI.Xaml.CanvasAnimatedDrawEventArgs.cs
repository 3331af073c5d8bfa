/*
 * Wraps a Windows Runtime object that carries a drawing session and timing information for an
 * animated draw, so .NET code can create it, read it, compare it and query it for interfaces. The
 * public constructor gets a static, context-checked activation factory, creates the native object
 * through it and keeps the resulting interface reference in _inner. The internal constructor wraps
 * an existing reference instead. Both property getters forward to the native object through
 * _inner. Equality and hashing use the native interface pointer, so two wrappers around the same
 * native object compare equal. The two interop dictionaries are created lazily and thread-safely
 * on first access.
 */
using System;
using Windows.Foundation;
using WinRT;

#pragma warning disable CS0109

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedDrawEventArgs))]
    public sealed partial class CanvasAnimatedDrawEventArgs :
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<CanvasAnimatedDrawEventArgs>
    {
        /// <summary>
        /// Native interface pointer that identity is based on: equality, hashing and object
        /// registration all read it.
        /// </summary>
        private IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        public CanvasAnimatedDrawEventArgs(CanvasDrawingSession canvasDrawingSession, CanvasTimingInformation timingInformation)
        {
            // Create asks the activation factory for a new native object and returns its raw
            // interface pointer.
            IntPtr ptr = _ICanvasAnimatedDrawEventArgsFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgsFactory, canvasDrawingSession, timingInformation);
            try
            {
                // The finally block disposes the raw pointer from Create exactly once, whether
                // wrapping it succeeds or throws.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedDrawEventArgsMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Registration must come after _inner is assigned, because ThisPtr reads _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, this.ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
    
        /// <summary>
        /// A zero pointer yields null rather than a wrapper around nothing.
        /// </summary>
        public static CanvasAnimatedDrawEventArgs FromAbi(IntPtr thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<CanvasAnimatedDrawEventArgs>.FromAbi(thisPtr);

        /// <summary>
        /// A null operand counts as IntPtr.Zero, so two nulls are equal, while a null and a live
        /// wrapper with a non-zero pointer are not.
        /// </summary>
        public static bool operator==(CanvasAnimatedDrawEventArgs x, CanvasAnimatedDrawEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator!=(CanvasAnimatedDrawEventArgs x, CanvasAnimatedDrawEventArgs y) => !(x == y);
        public bool Equals(CanvasAnimatedDrawEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CanvasAnimatedDrawEventArgs that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => this.ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first CompareExchange against null stores its dictionary; a thread that
            // loses discards its own and returns the winner's, so every caller shares one cache.
            global::System.Threading.Interlocked.CompareExchange(ref this._queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }


        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Reads the volatile field first and only allocates while it is still null.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref this._additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Static factory cache shared by all instances; the getter below refreshes it.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgsFactory;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgs => _inner;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgsFactory
        {
            get
            {
                var factory = ___objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgsFactory;
                // A cached factory is reused only while it belongs to the caller's current
                // context; otherwise a fresh one is fetched and replaces the stored value.
                if (factory is not null && factory.IsInCurrentContext)
                {
                    return factory;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgsFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedDrawEventArgs", global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedDrawEventArgsFactoryMethods.IID);
            }
        }
        /// <summary>
        /// Converts the supplied reference to the ICanvasAnimatedDrawEventArgs interface before
        /// storing it.
        /// </summary>
        internal CanvasAnimatedDrawEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedDrawEventArgsMethods.IID);

        public CanvasDrawingSession DrawingSession
        {
            get
            {
                // Each read calls the native object again; the wrapper caches neither property.
                return global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedDrawEventArgsMethods.get_DrawingSession(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgs);
            }
        }
        public CanvasTimingInformation Timing
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasAnimatedDrawEventArgsMethods.get_Timing(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasAnimatedDrawEventArgs);
            }
        }
        private bool IsOverridableInterface(Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = default;

            // IsOverridableInterface always returns false, so only IInspectable requests are left
            // to the runtime's default handling.
            if (this.IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative result from TryAs means the native object supports the interface, and
            // ppv then holds its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }    }
}
#pragma warning restore CS0109
