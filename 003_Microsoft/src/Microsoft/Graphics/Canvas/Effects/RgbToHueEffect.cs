/*
 * Wraps a native Windows Runtime RgbToHue effect object for .NET callers, forwarding every
 * property and method to the native object without adding effect logic of its own. The public
 * constructor activates a new native instance through the class's activation factory; the internal
 * constructor and FromAbi wrap a native object that already exists. The per-interface references
 * other than the main one are fetched lazily, and a compare-exchange keeps one cached reference
 * even when threads race on first use. Equality and hashing compare native pointers, and
 * ICustomQueryInterface passes interface queries straight to the native object.
 */
#pragma warning disable 0169 // The field 'fieldName' is never used
#pragma warning disable 0414 // The private field 'fieldName' is assigned but its value is never used
#pragma warning disable 0108 // Member hides inherited member; missing new keyword
#pragma warning disable 0628 // new protected member declared in sealed class
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.RgbToHueEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.RgbToHueEffectRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IRgbToHueEffect))]
    public sealed class RgbToHueEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect>
    {
        /// <summary>
        /// Reference to the native object as IRgbToHueEffect, set by both constructors and never
        /// replaced; ThisPtr, NativeObject and the OutputColorSpace and Source properties all read
        /// it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;


        /// <summary>
        /// Cached ICanvasEffect reference, null until first use; this field and the next three
        /// follow the same pattern, and volatile makes a reference published by one thread visible
        /// to readers on others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;

        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;

        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;

        /// <summary>
        /// Static, so the activation factory is shared by every instance rather than fetched per
        /// object.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_RgbToHueEffect;

/// <summary>
/// Per-type interface reference cache handed to the runtime through
/// IWinRTObject.QueryInterfaceCache; it stays null until something asks for it.
/// </summary>
private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
/// <summary>
/// Extra per-type data handed out through IWinRTObject.AdditionalTypeData, also created only on
/// first request.
/// </summary>
private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
#pragma warning restore 0169
#pragma warning restore 0414
        /// <summary>
        /// The raw native pointer used for equality, hashing and ComWrappers registration.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)(this)).NativeObject.ThisPtr : _inner.ThisPtr;

        /// <summary>
        /// No lazy query is needed here because both constructors already obtain _inner for the
        /// IRgbToHueEffect IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IRgbToHueEffect{ get => _inner; }
/// <summary>
/// Queries the native object for ICanvasEffect and stores the result only if the field is still
/// null. CompareExchange returns the previous value, so a null result means this call stored its
/// reference and the ?? reads it back; if another thread stored first, that thread's reference is
/// returned and this call's query result is not kept.
/// </summary>
private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null) ?? ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        /// <summary>
        /// Fast path: once the field is set, later calls skip the native query entirely.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null) ?? ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        /// <summary>
        /// Same lazy pattern for IDisposable; Dispose reaches the native object only through this
        /// reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null) ?? ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null) ?? ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null) ?? ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        /// <summary>
        /// Returns the activation factory used by the public constructor.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_RgbToHueEffect { get {
                var __localInstance = ___objRef_global__Microsoft_Graphics_Canvas_Effects_RgbToHueEffect;
                // A cached factory is reused only when it belongs to the calling thread's COM
                // context; otherwise a fresh one is fetched and overwrites the static cache, so
                // threads in different contexts may replace each other's entry.
                if (__localInstance is not null && __localInstance.IsInCurrentContext) return __localInstance;
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_RgbToHueEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.RgbToHueEffect");
            } }
        /// <summary>
        /// Creates a brand-new native effect, unlike the internal constructor, which wraps an
        /// existing one.
        /// </summary>
        public RgbToHueEffect()
        {
            // Asks the factory for a new instance and receives it directly as the IRgbToHueEffect
            // interface.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_RgbToHueEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IRgbToHueEffectMethods.IID);
            // Registers this wrapper against its native pointer; this must run after _inner is set
            // because ThisPtr reads it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }


        /// <summary>
        /// A zero pointer yields null instead of a wrapper; any other pointer is marshalled through
        /// MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect>.FromAbi(thisPtr);

        /// <summary>
        /// Creates a projection of the RgbToHueEffect class.
        /// </summary>
        internal RgbToHueEffect(global::WinRT.IObjectReference objRef)
        {
            // Re-queries the supplied reference for IRgbToHueEffect, so objRef may be any
            // interface on the native object. Unlike the public constructor, this path does no
            // ComWrappers registration.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IRgbToHueEffectMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, treating null as zero: two nulls are equal, null never equals
        /// a live object, and two wrappers around the same native object are equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect x, global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect x, global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Effects.RgbToHueEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// The runtime reaches the native object through _inner, the IRgbToHueEffect reference.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Same compare-exchange publication as the interface references; a dictionary built by a
        /// losing thread is dropped and the winner's is returned.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null) ?? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null) ?? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        ///==== RequiredInterface: Microsoft.Graphics.Canvas.Effects.ICanvasEffect ====
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        /// <summary>
        /// Like the other ICanvasEffect members, the first call here triggers the lazy query for
        /// the ICanvasEffect interface.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);

        ///==== RequiredInterface: Microsoft.Graphics.Canvas.ICanvasImage ====
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        /// <summary>
        /// Overload that passes a transform through; both GetBounds overloads share the lazily
        /// fetched ICanvasImage reference.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);

        ///==== RequiredInterface: System.IDisposable ====
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Every get and set goes to the native object; the wrapper keeps no copy of the value, and
        /// null is a legal value for this property.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value); }

        public bool CacheOutput { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value); }

        /// <summary>
        /// Name belongs to IGraphicsEffect, so it uses that lazily fetched reference rather than
        /// ICanvasEffect.
        /// </summary>
        public string Name { get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect); set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value); }

        /// <summary>
        /// OutputColorSpace and Source below are IRgbToHueEffect members, so they go through _inner
        /// with no lazy query.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.EffectHueColorSpace OutputColorSpace { get => global::ABI.Microsoft.Graphics.Canvas.Effects.IRgbToHueEffectMethods.get_OutputColorSpace(_objRef_global__Microsoft_Graphics_Canvas_Effects_IRgbToHueEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.IRgbToHueEffectMethods.set_OutputColorSpace(_objRef_global__Microsoft_Graphics_Canvas_Effects_IRgbToHueEffect, value); }

        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source { get => global::ABI.Microsoft.Graphics.Canvas.Effects.IRgbToHueEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IRgbToHueEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.IRgbToHueEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IRgbToHueEffect, value); }

        /// <summary>
        /// Always false, so in GetInterface only the IInspectable test can send a query back to the
        /// runtime.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Zeroed first so every NotHandled return leaves ppv at zero.
            ppv = global::System.IntPtr.Zero;
            // IInspectable requests are left to the runtime's default handling instead of being
            // sent to the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT; any non-negative value means success, with ppv holding the
            // native interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // A failed query also returns NotHandled, with ppv left at zero.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore 0108
#pragma warning restore 0628
#pragma warning restore 1591
