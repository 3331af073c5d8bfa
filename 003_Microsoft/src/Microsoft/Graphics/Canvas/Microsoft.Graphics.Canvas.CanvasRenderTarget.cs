/*
 * Projects a native render target as a managed class derived from CanvasBitmap, giving an
 * offscreen bitmap that can be drawn into. The public constructors activate the native object
 * through a cached activation factory, wrap the returned pointer in _inner, release the raw
 * pointer, and then register this wrapper with the COM interop layer. The internal constructor
 * instead wraps an existing reference. Creation from a Direct3D11 surface goes through a second
 * cached factory interface. Equality, hashing and interface queries all work on the native pointer
 * held in _inner, and CreateDrawingSession is forwarded through it.
 */
using ABI.Microsoft.Graphics.Canvas;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Graphics.DirectX;
using Windows.Graphics.DirectX.Direct3D11;
using Windows.Foundation;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable CS0169, CS0649, CS1734
namespace Microsoft.Graphics.Canvas {
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasRenderTarget))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasRenderTargetRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.ICanvasRenderTarget))]
    public sealed partial class CanvasRenderTarget : CanvasBitmap, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasRenderTarget> {
        /// <summary>
        /// Reference to the native render-target interface, set once in each constructor;
        /// NativeObject, equality and CreateDrawingSession all read it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// One cached reference for each activation factory interface, shared by all instances;
        /// volatile, so a reference stored by one thread is seen by others without locks.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory;
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics;
        /// <summary>
        /// NativeObject returns _inner here as well, so both branches yield the same pointer.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTarget => _inner;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory {
            get {
                // A cached reference is reused only while IsInCurrentContext holds; otherwise the
                // factory is fetched again for the calling context and replaces the stored one.
                // Two threads racing here may both fetch, and the later store wins.
                if (___objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory is { } objRef && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasRenderTarget", global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetFactoryMethods.IID);
            }
        }
        /// <summary>
        /// Has no dpi argument and requires ICanvasResourceCreatorWithDpi, unlike the overloads
        /// that take dpi explicitly.
        /// </summary>
        public CanvasRenderTarget(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Size size)
            : base(global::WinRT.DerivedComposed.Instance) {
            // The native object comes from this factory call; the base constructor receives only
            // the DerivedComposed marker.
            var ____retval_inner = _ICanvasRenderTargetFactoryMethods.CreateWithSize(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory, resourceCreator, size);
            try {
                // Wraps the raw pointer as a reference to the render-target interface.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(____retval_inner, global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID, false);
            } finally {
                // Releases the reference the factory call returned, whether or not wrapping
                // succeeded.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(____retval_inner);
            }
            // Must come after _inner is assigned, because ThisPtr reads it; this associates this
            // wrapper with the native pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Also relies on _inner being set, so it has to stay after the try block.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Same wrap, release and register steps as the Size overload, with width and height passed
        /// separately.
        /// </summary>
        public CanvasRenderTarget(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, float width, float height)
            : base(global::WinRT.DerivedComposed.Instance) {
            var ____retval_inner = _ICanvasRenderTargetFactoryMethods.CreateWithWidthAndHeight(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory, resourceCreator, width, height);
            try {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(____retval_inner, global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID, false);
            } finally {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(____retval_inner);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Taking dpi explicitly lets a plain ICanvasResourceCreator be used.
        /// </summary>
        public CanvasRenderTarget(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, float width, float height, float dpi)
            : base(global::WinRT.DerivedComposed.Instance) {
            var ____retval_inner = _ICanvasRenderTargetFactoryMethods.CreateWithWidthAndHeightAndDpi(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory, resourceCreator, width, height, dpi);
            try {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(____retval_inner, global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID, false);
            } finally {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(____retval_inner);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Adds pixel format and alpha mode; the four public constructors all share the same wrap,
        /// release and register sequence.
        /// </summary>
        public CanvasRenderTarget(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, float width, float height, float dpi, global::Windows.Graphics.DirectX.DirectXPixelFormat format, global::Microsoft.Graphics.Canvas.CanvasAlphaMode alpha)
            : base(global::WinRT.DerivedComposed.Instance) {
            var ____retval_inner = _ICanvasRenderTargetFactoryMethods.CreateWithWidthAndHeightAndDpiAndFormatAndAlpha(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetFactory, resourceCreator, width, height, dpi, format, alpha);
            try {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(____retval_inner, global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID, false);
            } finally {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(____retval_inner);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Fetches the activation factory on every call and casts it to I, without the
        /// context-checked cache the factory properties use.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasRenderTarget").AsInterface<I>();
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics {
            get {
                // Same context check as the constructor factory: reuse while IsInCurrentContext
                // holds, otherwise fetch and store again.
                if (___objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics is { } objRef && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasRenderTarget", global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Creates a CanvasRenderTarget wrapping the Direct3D11 resource.
        /// </summary>
        /// <param name="resourceCreator">
        /// The resource creator.
        /// </param>
        /// <param name="surface">
        /// The Direct3D11 surface to wrap.
        /// </param>
        /// <returns>
        /// A CanvasRenderTarget backed by the Direct3D11 surface memory.
        /// </returns>
        public static global::Microsoft.Graphics.Canvas.CanvasRenderTarget CreateFromDirect3D11Surface(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface surface) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetStaticsMethods.CreateFromDirect3D11Surface(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics, resourceCreator, surface);
        /// <summary>
        /// Creates a CanvasRenderTarget wrapping the Direct3D11 resource.
        /// </summary>
        /// <param name="resourceCreator">
        /// The resource creator.
        /// </param>
        /// <param name="surface">
        /// The Direct3D11 surface to wrap.
        /// </param>
        /// <param name="dpi">
        /// The dpi of the surface.
        /// </param>
        /// <returns>
        /// A CanvasRenderTarget backed by the Direct3D11 surface memory.
        /// </returns>
        public static global::Microsoft.Graphics.Canvas.CanvasRenderTarget CreateFromDirect3D11Surface(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface surface, float dpi) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetStaticsMethods.CreateFromDirect3D11Surface(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics, resourceCreator, surface, dpi);
        /// <summary>
        /// Creates a CanvasRenderTarget wrapping the Direct3D11 resource.
        /// </summary>
        /// <param name="resourceCreator">
        /// The resource creator.
        /// </param>
        /// <param name="surface">
        /// The Direct3D11 surface to wrap.
        /// </param>
        /// <param name="dpi">
        /// The dpi of the surface.
        /// </param>
        /// <param name="alpha">
        /// The alpha mode of the surface.
        /// </param>
        /// <returns>
        /// A CanvasRenderTarget backed by the Direct3D11 surface memory.
        /// </returns>
        public static global::Microsoft.Graphics.Canvas.CanvasRenderTarget CreateFromDirect3D11Surface(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Graphics.DirectX.Direct3D11.IDirect3DSurface surface, float dpi, global::Microsoft.Graphics.Canvas.CanvasAlphaMode alpha) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetStaticsMethods.CreateFromDirect3D11Surface(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTargetStatics, resourceCreator, surface, dpi, alpha);

        public static global::Microsoft.Graphics.Canvas.CanvasRenderTarget FromAbi(nint thisPtr)
        {
            // A zero pointer maps to a null wrapper instead of reaching the marshaller.
            if (thisPtr == default(global::System.IntPtr))
            {
                return null;
            }
        
            // The marshaller builds or finds the managed wrapper for a non-zero pointer.
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasRenderTarget>.FromAbi(thisPtr);
        }

        // Consumes the specified ABI object and takes ownership of one
        // reference to it.
        internal CanvasRenderTarget(global::WinRT.IObjectReference objRef)
            : base(global::WinRT.DerivedComposed.Instance)
        {
            // Unlike the public constructors, this one does not register the wrapper or call
            // ComWrappersHelper.Init; it only queries objRef for the render-target interface.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.IID);
        }

        /// <summary>
        /// Null operands compare as a zero pointer, so two nulls are equal and null never equals a
        /// live render target.
        /// </summary>
        public static bool operator ==(CanvasRenderTarget x, CanvasRenderTarget y) => (x is not null ? x.ThisPtr : default(global::System.IntPtr)) == (y is not null ? y.ThisPtr : default(global::System.IntPtr));
        public static bool operator !=(CanvasRenderTarget x, CanvasRenderTarget y) => !(x == y);
        public bool Equals(CanvasRenderTarget other) => this == other;
        public override bool Equals(object obj) => obj is CanvasRenderTarget _ptr && this == _ptr;
        /// <summary>
        /// Hashes the same pointer that == compares, keeping equal wrappers in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// Interop code reaching this object through IWinRTObject gets the render-target reference
        /// in _inner.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        protected override bool IsOverridableInterface(Guid iid)
        {
            // Defers to CanvasBitmap, so any IID the base reports as overridable is left
            // NotHandled by GetInterface below.
            return base.IsOverridableInterface(iid);
        }


        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Overridable interfaces and IInspectable are reported NotHandled so the runtime's
            // default handling supplies them.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;

            // TryAs returns an HRESULT; a non-negative value means the native object supports iid
            // and ppv holds its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
        /// <summary>
        /// Creates a new CanvasDrawingSession from this CanvasRenderTarget.
        /// </summary>
        /// <returns>
        /// The new drawing session.
        /// </returns>
        public global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession() =>
            ABI.Microsoft.Graphics.Canvas.ICanvasRenderTargetMethods.CreateDrawingSession(_objRef_global__Microsoft_Graphics_Canvas_ICanvasRenderTarget);
    }
}
