#pragma warning disable 109

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Svg;
using Microsoft.Graphics.Canvas.Brushes;
using Microsoft.Graphics.Canvas.Effects;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas.UI;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Windows.Graphics.DirectX;
using Windows.Foundation.Collections;
using WinRT;
using Windows.Foundation;
using Windows.Graphics.DirectX.Direct3D11;
using Windows.Graphics.Effects;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Text;
namespace Microsoft.Graphics.Canvas.Text
{
    /// <summary>
    /// CanvasTypography wraps a native object made by the default activation factory and forwards
    /// feature additions and reads to it. It can be released early through Dispose, which calls
    /// through a separately queried IDisposable interface rather than through _inner.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTypography))]
    [global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTypographyRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICanvasTypography))]
    public sealed class CanvasTypography : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>
    {
        /// <summary>
        /// Object reference for the native typography interface, set once in either constructor;
        /// every forwarded call uses it, and equality and hashing use its native pointer.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Stays null until Dispose first asks for it through _objRef_global__System_IDisposable.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// Static factory cache shared by all instances; volatile so a factory stored by one thread
        /// is read fresh by others.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTypography;
        /// <summary>
        /// Both dictionaries start null and are only created on first access through the
        /// IWinRTObject properties below.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Prefers _inner; the fallback reads NativeObject, which in this class also returns
        /// _inner.
        /// </summary>
        private nint ThisPtr => _inner != null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTypography => _inner;

        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // If several threads race here, CompareExchange stores only the first reference and
            // later ones are dropped, so every caller returns the same stored value read back on
            // the next line.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, (global::WinRT.IObjectReference)((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// On each access the cached factory is reused only if it is non-null and in the current
        /// context; otherwise a fresh factory is fetched and overwrites the cache, so it holds
        /// whichever context asked last.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTypography
        {
            get
            {
                var factory = ___objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTypography;
                if (factory != null && factory.IsInCurrentContext)
                {
                    return factory;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTypography = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Text.CanvasTypography");
            }
        }

        public CanvasTypography()
        {
            // Activates through the default factory, then queries for the typography interface by
            // IID; _inner must be set before the next two lines, because registration reads
            // ThisPtr, which reads _inner.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Text_CanvasTypography, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTypographyMethods.IID);
            // Links this wrapper to its native pointer in the ComWrappers support code before the
            // helper initialises _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static global::Microsoft.Graphics.Canvas.Text.CanvasTypography FromAbi(nint thisPtr)
        {
            // A zero pointer maps to null instead of a wrapper; any other pointer is resolved by
            // MarshalInspectable.
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTypography>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Used when an object reference already exists; it only queries for the typography
        /// interface and, unlike the public constructor, does not register the wrapper or call
        /// ComWrappersHelper.Init.
        /// </summary>
        internal CanvasTypography(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTypographyMethods.IID);
        }

        /// <summary>
        /// Identity is the native pointer: two wrappers over the same native object are equal, and
        /// a null operand counts as pointer zero, so null == null is true while null never equals a
        /// live wrapper.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Text.CanvasTypography x, global::Microsoft.Graphics.Canvas.Text.CanvasTypography y) => ((object)x != null ? x.ThisPtr : global::System.IntPtr.Zero) == ((object)y != null ? y.ThisPtr : global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Text.CanvasTypography x, global::Microsoft.Graphics.Canvas.Text.CanvasTypography y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Text.CanvasTypography other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Text.CanvasTypography that && this == that;
        /// <summary>
        /// Hashes ThisPtr, the same value == compares, so equal wrappers always share a hash.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Lazy, thread-safe creation: the first dictionary stored by CompareExchange wins and is
        /// returned to every racing caller.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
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

        /// <summary>
        /// Both overloads forward to the native object; this one passes a whole
        /// CanvasTypographyFeature struct.
        /// </summary>
        public void AddFeature(global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature feature)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTypographyMethods.AddFeature(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTypography, feature);
        }
        /// <summary>
        /// Same as the overload above, but name and parameter go across as two separate arguments.
        /// </summary>
        public void AddFeature(global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeatureName name, uint parameter)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTypographyMethods.AddFeature(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTypography, name, parameter);
        }
        /// <summary>
        /// Returns the array the ABI helper marshals back from the native feature list.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature[] GetFeatures()
        {
            return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTypographyMethods.GetFeatures(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTypography);
        }
        /// <summary>
        /// Obtains the IDisposable reference on first call, then disposes the native object through
        /// it.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Always false, so in GetInterface only the IInspectable check can leave a request
        /// unhandled before the native lookup.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            // IInspectable requests are left NotHandled so the runtime's default handling answers
            // them instead of the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT; any non-negative value is success and ppv then holds the
            // native interface pointer, while a failure leaves the request NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters))]
    [global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParametersRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICanvasTextRenderingParameters))]
    public sealed partial class CanvasTextRenderingParameters : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>
    {
        /// <summary>
        /// CanvasTextRenderingParameters is created from a rendering mode and a grid fit through a
        /// dedicated factory interface and reads both values back from the native object. _inner
        /// holds the only reference to the native instance interface.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Caches the factory interface itself, not the plain activation factory, because creation
        /// needs its two-argument Create method.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParametersFactory;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private nint ThisPtr => _inner != null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParameters => _inner;

        /// <summary>
        /// Same context check as the typography factory: reused only when non-null and in the
        /// current context, otherwise fetched again and stored.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParametersFactory
        {
            get
            {
                var factory = ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParametersFactory;
                if (factory != null && factory.IsInCurrentContext)
                {
                    return factory;
                }
                // The factory is requested by class name together with the factory interface IID.
                return ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParametersFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters", global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRenderingParametersFactoryMethods.IID);
            }
        }

        public CanvasTextRenderingParameters(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingMode textRenderingMode, global::Microsoft.Graphics.Canvas.Text.CanvasTextGridFit gridFit)
        {
            // Create hands back a raw pointer, which is then wrapped into an object reference for
            // the instance interface.
            nint instancePtr = CanvasTextRenderingParameters._ICanvasTextRenderingParametersFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParametersFactory, textRenderingMode, gridFit);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(instancePtr, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRenderingParametersMethods.IID, false);
            }
            finally
            {
                // Runs even if wrapping throws, so the raw pointer from Create is always released;
                // afterwards only _inner refers to the native object.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(instancePtr);
            }
            // Must follow the assignment of _inner, since ThisPtr reads it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Zero maps to null; any other pointer is resolved by MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Only queries the given reference for the instance interface; it neither registers the
        /// wrapper nor calls ComWrappersHelper.Init.
        /// </summary>
        internal CanvasTextRenderingParameters(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRenderingParametersMethods.IID);
        }

        /// <summary>
        /// Same pointer identity rules as CanvasTypography: null counts as zero and wrappers over
        /// one native object are equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters x, global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters y) => ((object)x != null ? x.ThisPtr : global::System.IntPtr.Zero) == ((object)y != null ? y.ThisPtr : global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters x, global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingParameters that && this == that;
        /// <summary>
        /// Hash follows ThisPtr so it stays consistent with ==.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// First dictionary stored by CompareExchange wins; racing callers all return it.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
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

        /// <summary>
        /// No setter and no managed copy; each read calls into the native object.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasTextGridFit GridFit
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRenderingParametersMethods.get_GridFit(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParameters);
        }
        /// <summary>
        /// Like GridFit, read from the native object on every access.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasTextRenderingMode RenderingMode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRenderingParametersMethods.get_RenderingMode(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextRenderingParameters);
        }

        /// <summary>
        /// Always false, so only IInspectable is sent back before the native lookup.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            // IInspectable is left to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Non-negative HRESULT from TryAs means ppv holds the requested interface.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

}
namespace Microsoft.Graphics.Canvas.Text
{
    /// <summary>
    /// The signature string lays out two 32-bit ints followed by a Rect of four 32-bit floats, in
    /// the same order as the fields below.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion;i4;i4;struct(Windows.Foundation.Rect;f4;f4;f4;f4))")]
    [global::WinRT.WindowsRuntimeHelperType]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion, global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion>))]
    public struct CanvasTextLayoutRegion : global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion>
    {
        public int CharacterIndex;
        public int CharacterCount;
        public global::Windows.Foundation.Rect LayoutBounds;
        /// <summary>
        /// Copies the arguments as given; nothing checks that CharacterCount is non-negative or
        /// that the bounds are well formed.
        /// </summary>
        public CanvasTextLayoutRegion(int _CharacterIndex,int _CharacterCount,global::Windows.Foundation.Rect _LayoutBounds)
        {
            CharacterIndex = _CharacterIndex;
            CharacterCount = _CharacterCount;
            LayoutBounds = _LayoutBounds;
        }

        /// <summary>
        /// Field-by-field equality; LayoutBounds uses Rect's own ==.
        /// </summary>
        public static bool operator ==(Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion x, Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion y) => x.CharacterIndex == y.CharacterIndex && x.CharacterCount == y.CharacterCount && x.LayoutBounds == y.LayoutBounds;
        public static bool operator !=(Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion x, Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion y) => !(x == y);
        public bool Equals(Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion other) => this == other;
        public override bool Equals(object obj) => obj is Microsoft.Graphics.Canvas.Text.CanvasTextLayoutRegion other && this == other;
        /// <summary>
        /// XOR of the field hashes, so swapping index and count with equal bounds gives the same
        /// hash: index 1 with count 2 and index 2 with count 1 both give 1 ^ 2 = 3 for those two
        /// terms.
        /// </summary>
        public override int GetHashCode() => (CharacterIndex.GetHashCode() ^ CharacterCount.GetHashCode() ^ LayoutBounds.GetHashCode());
    }

    /// <summary>
    /// The signature stores the feature name as a 32-bit enum followed by an unsigned 32-bit
    /// parameter.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature;enum(Microsoft.Graphics.Canvas.Text.CanvasTypographyFeatureName;i4);u4)")]
    [global::WinRT.WindowsRuntimeHelperType]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature, global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature>))]
    public struct CanvasTypographyFeature : global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature>
    {
        public global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeatureName Name;
        public uint Parameter;
        /// <summary>
        /// Stores the name and parameter unchanged.
        /// </summary>
        public CanvasTypographyFeature(global::Microsoft.Graphics.Canvas.Text.CanvasTypographyFeatureName _Name,uint _Parameter)
        {
            Name = _Name;
            Parameter = _Parameter;
        }

        /// <summary>
        /// Two features are equal only when both name and parameter match.
        /// </summary>
        public static bool operator ==(Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature x, Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature y) => x.Name == y.Name && x.Parameter == y.Parameter;
        public static bool operator !=(Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature x, Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature y) => !(x == y);
        public bool Equals(Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature other) => this == other;
        public override bool Equals(object obj) => obj is Microsoft.Graphics.Canvas.Text.CanvasTypographyFeature other && this == other;
        /// <summary>
        /// Combines the two hashes with XOR, so the hash depends on both fields together.
        /// </summary>
        public override int GetHashCode() => (Name.GetHashCode() ^ Parameter.GetHashCode());
    }

    /// <summary>
    /// Signature is two unsigned 32-bit values, First then Last.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange;u4;u4)")]
    [global::WinRT.WindowsRuntimeHelperType]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange, global::ABI.Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange>))]
    public struct CanvasUnicodeRange : global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange>
    {
        public uint First;
        public uint Last;
        /// <summary>
        /// Copies both ends as given; nothing enforces First &lt;= Last.
        /// </summary>
        public CanvasUnicodeRange(uint _First,uint _Last)
        {
            First = _First;
            Last = _Last;
        }

        /// <summary>
        /// Equal only when both ends match.
        /// </summary>
        public static bool operator ==(Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange x, Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange y) => x.First == y.First && x.Last == y.Last;
        public static bool operator !=(Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange x, Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange y) => !(x == y);
        public bool Equals(Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange other) => this == other;
        public override bool Equals(object obj) => obj is Microsoft.Graphics.Canvas.Text.CanvasUnicodeRange other && this == other;
        /// <summary>
        /// Equal ends cancel under XOR: a range from 65 to 65 hashes to 65 ^ 65 = 0, the same as
        /// the range from 0 to 0.
        /// </summary>
        public override int GetHashCode() => (First.GetHashCode() ^ Last.GetHashCode());
    }

}
#pragma warning restore 109
