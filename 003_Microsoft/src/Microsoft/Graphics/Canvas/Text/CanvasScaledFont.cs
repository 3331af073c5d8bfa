/*
 * Wraps a native Windows Runtime scaled-font object and exposes its font face and scale factor as
 * read-only properties. It has no public constructor, so instances come only from FromAbi or the
 * internal constructor, which wraps an existing reference. Each property read calls the native
 * interface through _inner and caches nothing. Equality, hashing, lazily published caches and
 * interface queries work the same way as in the number-substitution wrapper.
 */
using ABI.Microsoft.Graphics.Canvas.Text;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using Windows.Foundation;
using Windows.Foundation.Collections;
using static System.Runtime.InteropServices.ComWrappers;
using WinRT;
#pragma warning disable CS0169 // The field '...' is never used
namespace Microsoft.Graphics.Canvas.Text
{
    [WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Graphics.Canvas.Text.CanvasScaledFont))]
    [global::ABI.Microsoft.Graphics.Canvas.Text.CanvasScaledFontRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICanvasScaledFont))]
    public sealed class CanvasScaledFont : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CanvasScaledFont>
    {
        /// <summary>
        /// Native pointer used for equality and hashing; it reads _inner.
        /// </summary>
        private IntPtr ThisPtr => _inner == null?((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private readonly IObjectReference _inner;
        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasScaledFont => _inner;
        /// <summary>
        /// A zero pointer yields null; any other pointer is marshaled to a wrapper instance.
        /// </summary>
        public static CanvasScaledFont FromAbi(IntPtr thisPtr) => thisPtr == default? null: MarshalInspectable<CanvasScaledFont>.FromAbi(thisPtr);
        
        /// <summary>
        /// Converts the given reference to the ICanvasScaledFont interface and stores it in _inner,
        /// which the property getters use.
        /// </summary>
        internal CanvasScaledFont(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasScaledFontMethods.IID);
        /// <summary>
        /// Compares native pointers, with null counting as zero, so two null operands are equal.
        /// </summary>
        public static bool operator ==(CanvasScaledFont x, CanvasScaledFont y) => (x?.ThisPtr ?? System.IntPtr.Zero) == (y?.ThisPtr ?? System.IntPtr.Zero);
        public static bool operator !=(CanvasScaledFont x, CanvasScaledFont y) => !(x == y);
        public bool Equals(CanvasScaledFont other) => this == other;
        public override bool Equals(object obj) => obj is CanvasScaledFont o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        IObjectReference IWinRTObject.NativeObject => _inner;
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary stored by CompareExchange is kept, so threads that race on
            // first access share one cache.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;
        public Microsoft.Graphics.Canvas.Text.CanvasFontFace FontFace
        {
            // Each read asks the native object again, so the result is not cached in this wrapper.
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasScaledFontMethods.get_FontFace(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasScaledFont);
        }
        public float ScaleFactor
        {
            // Read from the native object on every access.
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasScaledFontMethods.get_ScaleFactor(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasScaledFont);
        }
        bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = default;
            // IInspectable requests are left unhandled; IsOverridableInterface is false for every
            // iid.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            { 
                return CustomQueryInterfaceResult.NotHandled;
            }
            // Forwards any other interface request to the native object; a failing HRESULT becomes
            // NotHandled.
            return ((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0 ? CustomQueryInterfaceResult.NotHandled : CustomQueryInterfaceResult.Handled;
        }
    }
}
