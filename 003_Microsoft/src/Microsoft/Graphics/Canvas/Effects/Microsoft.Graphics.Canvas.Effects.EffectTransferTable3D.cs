/*
 * Wraps a native Windows Runtime 3D transfer table object for managed code. There is no public
 * constructor. Tables come from the static CreateFromColors and CreateFromBytes methods, which
 * call a statics interface on the class's activation factory, or from FromAbi and the internal
 * constructor, which wrap an existing pointer or reference. An instance exposes only Device and
 * Dispose, both forwarded to native code. Equality and hashing compare native interface pointers.
 */
using WinRT;
using static WinRT.ExceptionHelpers;
using System;

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.EffectTransferTable3D))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.EffectTransferTable3DRcwFactory]
    [WinRT.ProjectedRuntimeClass(typeof(IEffectTransferTable3D))]
    public sealed class EffectTransferTable3D : global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<EffectTransferTable3D>
    {
        /// <summary>
        /// Reference to the IEffectTransferTable3D interface, assigned once by the constructor;
        /// Device reads through it and NativeObject returns it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// Statics interface reference shared by all instances and used only by the two Create
        /// methods.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3DStatics;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private IntPtr ThisPtr => _inner != null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3D => _inner;

        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Uses first-writer-wins publication, so the IDisposable reference is queried on first
            // use and the stored one is reused after that.
            global::System.Threading.Interlocked.CompareExchange<global::WinRT.IObjectReference>(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// Looks up the activation factory on every call instead of using the cached statics
        /// reference, then casts it to the requested interface type I.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.EffectTransferTable3D").AsInterface<I>();

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3DStatics
        {
            get
            {
                // Cached statics are reused only within the current context. Otherwise the factory
                // is fetched by class name with the statics IID, and that result replaces the
                // cached value.
                var factory = ___objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3DStatics;
                if (factory != null && factory.IsInCurrentContext)
                {
                    return factory;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3DStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.EffectTransferTable3D", global::ABI.Microsoft.Graphics.Canvas.Effects.IEffectTransferTable3DStaticsMethods.IID);
            }
        }

        /// <summary>
        /// The color array and the three per-channel sizes, in blue, green, red order, go unchanged
        /// to the native call; this method performs no checks of its own.
        /// </summary>
        public static EffectTransferTable3D CreateFromColors(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.UI.Color[] colors, int sizeB, int sizeG, int sizeR) => global::ABI.Microsoft.Graphics.Canvas.Effects.IEffectTransferTable3DStaticsMethods.CreateFromColors(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3DStatics, resourceCreator, colors, sizeB, sizeG, sizeR);
        /// <summary>
        /// Like CreateFromColors, but takes raw bytes together with the DirectX pixel format that
        /// describes them.
        /// </summary>
        public static EffectTransferTable3D CreateFromBytes(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, byte[] bytes, int sizeB, int sizeG, int sizeR, global::Windows.Graphics.DirectX.DirectXPixelFormat format) => global::ABI.Microsoft.Graphics.Canvas.Effects.IEffectTransferTable3DStaticsMethods.CreateFromBytes(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3DStatics, resourceCreator, bytes, sizeB, sizeG, sizeR, format);

        /// <summary>
        /// A zero pointer yields null; any other pointer is marshaled to a managed wrapper.
        /// </summary>
        public static EffectTransferTable3D FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<EffectTransferTable3D>.FromAbi(thisPtr);

        internal EffectTransferTable3D(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for IEffectTransferTable3D; the statics factory plays no
            // part in this path.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IEffectTransferTable3DMethods.IID);
        }

        /// <summary>
        /// Pointer equality: two wrappers around the same native interface compare equal, and null
        /// compares as IntPtr.Zero.
        /// </summary>
        public static bool operator ==(EffectTransferTable3D x, EffectTransferTable3D y) => (x is null ? IntPtr.Zero : x.ThisPtr) == (y is null ? IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(EffectTransferTable3D x, EffectTransferTable3D y) => !(x == y);
        public bool Equals(EffectTransferTable3D other) => this == other;
        public override bool Equals(object obj) => obj is EffectTransferTable3D that && this == that;
        /// <summary>
        /// Hashes the same pointer the operator compares, so equal wrappers produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The dictionary is created lazily and published only if the field is still null, so
            // concurrent callers share one instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            // Read-only; each read is a native call that returns the CanvasDevice reported by the
            // native table.
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.IEffectTransferTable3DMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Effects_IEffectTransferTable3D);
        }

        /// <summary>
        /// Returns false for every IID, so only the IInspectable check below can decline early.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any IID other than IInspectable is forwarded to TryAs, and it counts as Handled only
            // when the HRESULT is non-negative.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
