/*
 * Wraps a native Windows Runtime displacement map effect object so managed code can use it,
 * forwarding every property and method to the native object through static ABI helper methods. A
 * new native instance comes from a cached activation factory, or an existing object reference is
 * wrapped. Each interface the class implements gets its own interface reference, derived from the
 * IDisplacementMapEffect reference in _inner. Except for IDisplacementMapEffect, which reuses
 * _inner itself, each is created on first use and published with Interlocked.CompareExchange, so
 * threads that race on the first call all end up sharing one stored reference. Equality and
 * hashing compare native pointers, and ICustomQueryInterface answers COM interface queries by
 * asking the native object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
#pragma warning disable 0169 // The field 'method' is never used
#pragma warning disable 0649 // Field is never assigned to, and will always have its default value null
#pragma warning disable CA2257 // This method is decorated with 'DynamicInterfaceCastableImplementationAttribute' but isn't called by either a source generated or hand written method
    /// <summary>
    /// These attributes link the managed class to its runtime class name, its projected interface,
    /// its ABI helper type and the factory used to create wrappers for native pointers.
    /// </summary>
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffect))]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.DisplacementMapEffect))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.DisplacementMapEffectRcwFactory]
    public sealed class DisplacementMapEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<DisplacementMapEffect>
    {
        /// <summary>
        /// Holds the native reference for the IDisplacementMapEffect interface; it is set once in a
        /// constructor, and NativeObject returns it, so every other interface reference is derived
        /// from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Creates a fresh native effect, as opposed to the internal constructor, which adopts an
        /// existing one.
        /// </summary>
        public DisplacementMapEffect()
        {
            // Activates a new instance through the static activation factory and asks for the
            // IDisplacementMapEffect IID. This must run first because ThisPtr, used on the next
            // line, reads _inner.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_DisplacementMapEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.IID);
            // Registers this wrapper against its native pointer before the helper initialisation
            // on the following line.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Builds or finds a managed wrapper for a raw native pointer received from native code.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.DisplacementMapEffect FromAbi(global::System.IntPtr thisPtr)
        {
            // A zero pointer yields null without calling the marshaller.
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.DisplacementMapEffect>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps an object reference that already exists, skipping activation, registration and
        /// helper initialisation.
        /// </summary>
        internal DisplacementMapEffect(global::WinRT.IObjectReference objRef)
        {
            // As queries objRef for the IDisplacementMapEffect IID, so _inner holds that interface
            // rather than objRef itself.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.IID);
        }

        /// <summary>
        /// Identity is the native pointer, so two distinct wrappers over the same native interface
        /// pointer compare equal; a null operand counts as IntPtr.Zero, which makes two nulls
        /// equal.
        /// </summary>
        public static bool operator ==(DisplacementMapEffect x, DisplacementMapEffect y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(DisplacementMapEffect x, DisplacementMapEffect y) => !(x == y);
        public bool Equals(DisplacementMapEffect other) => this == other;
        /// <summary>
        /// Anything that is not a DisplacementMapEffect, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is DisplacementMapEffect that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Per-interface reference caches, null until first use; volatile so a reference published
        /// by one thread is seen by readers on others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        /// <summary>
        /// Static, so the activation factory reference is shared by all instances rather than
        /// cached per object.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_DisplacementMapEffect;
        /// <summary>
        /// Creates the ICanvasEffect reference on first use of the property below.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // Stores the new reference only if the field is still null. If two threads race, both
            // call As but only the first result is kept; the losing reference is simply not
            // stored.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            // Reads the field back rather than returning the local result, so every racing caller
            // gets the one reference that was actually stored.
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Fast path returns the cached reference; only a null field leads to the Make method.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        /// <summary>
        /// Same publish-once pattern, for the ICanvasImage interface used by both GetBounds
        /// overloads.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        /// <summary>
        /// Same pattern for the IDisposable interface, which only Dispose uses.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Same pattern for the IGraphicsEffectSource interface.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        /// <summary>
        /// Same pattern for the IGraphicsEffect interface, which carries the Name property.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        /// <summary>
        /// Gets the activation factory that the public constructor calls.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_DisplacementMapEffect
        {
            get
            {
                // Reads the volatile field once so the check and the return see the same value.
                var local = ___objRef_global__Microsoft_Graphics_Canvas_Effects_DisplacementMapEffect;
                // A cached factory is reused only when it belongs to the current context;
                // otherwise a new one is fetched.
                if (local != null && local.IsInCurrentContext) return local;
                // Assigned without CompareExchange, so concurrent callers may each fetch a factory
                // and the last write wins; a factory from another context is overwritten.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_DisplacementMapEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.DisplacementMapEffect");
            }
        }
        /// <summary>
        /// Normally the pointer of _inner; any fallback path goes through NativeObject.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// The main interface needs no separate query because _inner was obtained for exactly that
        /// IID.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect => _inner;
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Per-object cache of interface references keyed by managed type, created only when first
        /// needed.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange keeps only the first dictionary, so all threads share one cache even
            // if several were allocated.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Exposed only through the explicit IWinRTObject implementation, not as a public member.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// A second lazy per-object dictionary, keyed the same way, for extra per-type data.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same publish-once rule: the first dictionary stored wins.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Forwards through the ICanvasEffect reference; the first such call also creates that
        /// reference.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle)
        {
            global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        }
        /// <summary>
        /// Returns whatever array the native GetInvalidRectangles call produces for the given
        /// resource creator.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        }
        /// <summary>
        /// Single-source query; the plural method below takes parallel arrays of effects, indices
        /// and bounds.
        /// </summary>
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        }
        /// <summary>
        /// The three arrays are passed to the native call unchanged, with no managed length check.
        /// </summary>
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        }
        /// <summary>
        /// Both GetBounds overloads go through the ICanvasImage reference; this one takes no
        /// transform.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }
        /// <summary>
        /// Same query, with the caller's transform passed along.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }
        /// <summary>
        /// Forwards to the native Dispose; _inner and the cached references stay assigned.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// <para>Gets or sets the displacement scale factor.</para>
        /// </summary>
        public float Amount
        {
            // Read from the native object on every access; nothing is cached on the managed side.
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.get_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect);
            }
            set
            {
                // The value goes to native code with no managed range check.
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.set_Amount(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect, value);
            }
        }
        /// <summary>
        /// <para>Gets or sets the bits-per-channel precision to use while rendering the effect.</para>
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            // Belongs to the ICanvasEffect interface, unlike Amount; the value is nullable.
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                // A null value is passed through to the native setter as is.
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// Also an ICanvasEffect property, reached through the same lazily created reference.
        /// </summary>
        public bool CacheOutput
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
            }
        }
        /// <summary>
        /// <para>Gets or sets the displacement map.</para>
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Displacement
        {
            // The displacement map source, read through the main IDisplacementMapEffect reference.
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.get_Displacement(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.set_Displacement(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect, value);
            }
        }
        /// <summary>
        /// <para>Gets or sets the user-friendly name of this object.</para>
        /// </summary>
        public string Name
        {
            // Name lives on IGraphicsEffect, so its first access creates that interface reference.
            get
            {
                return global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            }
            set
            {
                global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
            }
        }
        /// <summary>
        /// The input image source, also on the main interface reference.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect, value);
            }
        }
        /// <summary>
        /// The channel setting for the X axis is read from and written to the native object.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.EffectChannelSelect XChannelSelect
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.get_XChannelSelect(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.set_XChannelSelect(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect, value);
            }
        }
        /// <summary>
        /// Same forwarding for the Y axis channel setting.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.EffectChannelSelect YChannelSelect
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.get_YChannelSelect(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Effects.IDisplacementMapEffectMethods.set_YChannelSelect(_objRef_global__Microsoft_Graphics_Canvas_Effects_IDisplacementMapEffect, value);
            }
        }
        /// <summary>
        /// Always false, so no IID is ever treated as overridable.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            // Cleared first so ppv is zero on every NotHandled return.
            ppv = global::System.IntPtr.Zero;
            // IInspectable is left to the runtime's default handling instead of the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means success, and ppv then holds the native
            // interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Any failed query returns NotHandled with ppv still zero.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
#pragma warning restore CA2257
#pragma warning restore 0169
#pragma warning restore 0649
}
