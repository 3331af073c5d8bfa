/*
 * Wraps two native Windows Runtime classes for .NET: an event-args object that reports invalidated
 * rectangles and the visible region, and a panel derived from the XAML SwapChainPanel that holds a
 * CanvasSwapChain. Each wrapper keeps one native interface reference in _inner. It gets that
 * reference either from an existing object reference passed to its internal constructor or, for
 * the panel, by activating a new instance through a cached activation factory. Every property and
 * method forwards _inner to a static ABI helper, which makes the native call and converts the
 * values. Equality and hashing compare native pointers, not managed identity, and the custom
 * query-interface path lets callers reach further interfaces of the wrapped native object.
 */
using System;
using ABI.Microsoft.Graphics.Canvas.UI.Xaml;
#pragma warning disable 0169
namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Has no public constructor, so callers obtain instances through FromAbi or through the
    /// internal constructor over an existing reference.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs))]
    [global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasRegionsInvalidatedEventArgs))]
    public sealed class CanvasRegionsInvalidatedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasRegionsInvalidatedEventArgs>
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned; both property getters and
        /// NativeObject read it.
        /// </summary>
        internal global::WinRT.IObjectReference _inner { get; }
        /// <summary>
        /// Both caches start null and are created only on first use; volatile makes a dictionary
        /// installed by another thread visible to later reads.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Raw native pointer behind the wrapper; equality and GetHashCode are based on it.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasRegionsInvalidatedEventArgs => _inner;
        /// <summary>
        /// Returns the projected CanvasRegionsInvalidatedEventArgs for the native object if it is an Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs
        /// </summary>
        /// <param name="thisPtr">An unknown object representing the native object.</param>
        /// <returns>The projected object that represents the native object.</returns>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.FromAbi(thisPtr);
        /// <summary>
        /// Stores the result of querying objRef for the event-args interface, not objRef itself, so
        /// InvalidatedRegions and VisibleRegion get the interface their ABI helpers expect.
        /// </summary>
        internal CanvasRegionsInvalidatedEventArgs(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasRegionsInvalidatedEventArgsMethods.IID);

        }

        /// <summary>
        /// A null side counts as pointer zero, so two nulls compare equal and null never equals a
        /// live wrapper; two separate wrappers over the same native object compare equal because
        /// their pointers match.
        /// </summary>
        public static bool operator == (CanvasRegionsInvalidatedEventArgs x, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator != (CanvasRegionsInvalidatedEventArgs x, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CanvasRegionsInvalidatedEventArgs other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that compare equal also produce
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs the new dictionary only while the field is still null. If two threads race,
            // the loser's dictionary is dropped and both read back the same winning instance on
            // the next line.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Reads the field first so that only the first access pays for an allocation and the
        /// CompareExchange.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Created lazily on the same pattern as QueryInterfaceCache.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// Gets the <see cref="global::Windows.Foundation.Rect"/> that were invalidated``
        public global::Windows.Foundation.Rect[] InvalidatedRegions => ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasRegionsInvalidatedEventArgsMethods.get_InvalidatedRegions(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasRegionsInvalidatedEventArgs);
        /// Gets the currently visible region of the Canvas, in logical coordinates.``
        public global::Windows.Foundation.Rect VisibleRegion => ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasRegionsInvalidatedEventArgsMethods.get_VisibleRegion(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasRegionsInvalidatedEventArgs);
        /// <summary>
        /// Always false here, so the only interface GetInterface declines before asking the native
        /// object is IInspectable.
        /// </summary>
        private bool IsOverridableInterface(System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Zeroed first so that every NotHandled path returns a null pointer.
            ppv = global::System.IntPtr.Zero;
            // IInspectable is left to the runtime's own handling rather than taken from the native
            // object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, where a non-negative value means success and ppv then
            // holds the native interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // The native object lacks the interface, so the runtime goes on with its own lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
    /// <summary>
    /// Derives from the XAML SwapChainPanel, so it can be placed in a visual tree like that control
    /// while its own members go to the native panel object.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel))]
    [global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanelRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasSwapChainPanel))]
    public sealed class CanvasSwapChainPanel : global::Microsoft.UI.Xaml.Controls.SwapChainPanel, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasSwapChainPanel>
    {
        internal global::WinRT.IObjectReference _inner { get; }
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasSwapChainPanel => _inner;
        /// <summary>
        /// Process-wide activation factory shared by every instance created with the public
        /// constructor; volatile so a factory stored by one thread is visible to others.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasSwapChainPanel;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasSwapChainPanel
        {
            get
            {
                var _local = ___objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasSwapChainPanel;
                // Reuses the cached factory only when it belongs to the current COM context;
                // otherwise fetches a new one and overwrites the cache. A race only makes the last
                // writer win.
                if (_local is not null && _local.IsInCurrentContext)
                {
                    return _local;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasSwapChainPanel = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel");
            }
        }

        /// <summary>
        /// Passes the DerivedComposed marker to the base constructor, then creates the native
        /// object itself in the body.
        /// </summary>
        public CanvasSwapChainPanel() : base(global::WinRT.DerivedComposed.Instance)
        {
            // Activates a new native panel through the factory and stores it as the panel
            // interface.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasSwapChainPanel, ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasSwapChainPanelMethods.IID);
            // Has to come after _inner is set, because ThisPtr reads _inner to get the pointer
            // registered for this wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Returns the projected CanvasSwapChainPanel for the native object if it is an Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel
        /// </summary>
        /// <param name="thisPtr">An unknown object representing the native object.</param>
        /// <returns>The projected object that represents the native object.</returns>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object; unlike the public constructor it does not register the
        /// wrapper or call ComWrappersHelper.Init.
        /// </summary>
        internal CanvasSwapChainPanel(WinRT.IObjectReference objRef) : base(global::WinRT.DerivedComposed.Instance)
        {
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasSwapChainPanelMethods.IID);

        }

        /// <summary>
        /// Same pointer-based equality as the event args: nulls map to zero, and wrappers over one
        /// native object compare equal.
        /// </summary>
        public static bool operator == (CanvasSwapChainPanel x, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator != (CanvasSwapChainPanel x, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel other) => this == other;
        public override bool Equals(object obj) => obj is CanvasSwapChainPanel other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Defers to SwapChainPanel, so any interface the base class claims is declined in
        /// GetInterface and answered by the base instead of the native panel.
        /// </summary>
        protected override bool IsOverridableInterface(System.Guid iid) => base.IsOverridableInterface(iid);
        /// <summary>Invalidate the current visual tree and hide the <see cref="global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel"/>.``</summary>
        public void RemoveFromVisualTree()
        {
            // Forwards the call to the native panel through the panel interface.
            ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasSwapChainPanelMethods.RemoveFromVisualTree(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasSwapChainPanel);
        }
        /// <summary>Gets or sets the <see cref="global::Microsoft.Graphics.Canvas.CanvasSwapChain"/> associated with the control.``</summary>
        public global::Microsoft.Graphics.Canvas.CanvasSwapChain SwapChain
        {
            // Both accessors forward to the native panel; the control stores no managed copy of
            // the swap chain.
            get => ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasSwapChainPanelMethods.get_SwapChain(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasSwapChainPanel);
            set => ABI.Microsoft.Graphics.Canvas.UI.Xaml.ICanvasSwapChainPanelMethods.set_SwapChain(_objRef_global__Microsoft_Graphics_Canvas_UI_Xaml_ICanvasSwapChainPanel, value);
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            // Declines the interfaces the base class overrides and IInspectable before asking the
            // native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT means the native panel supplied the interface in ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
