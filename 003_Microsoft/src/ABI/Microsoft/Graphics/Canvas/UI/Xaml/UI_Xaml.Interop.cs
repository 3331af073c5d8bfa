/*
 * Connects the managed Win2D XAML classes to their WinRT ABI form for five runtime classes, and
 * adds a wrapper factory for CanvasControl. Each marshaler struct is a holder for static
 * conversion routines. Managed objects turn into object references or raw pointers through
 * CreateMarshaler, CreateMarshaler2 and FromManaged. Raw pointers turn back into managed objects
 * through FromAbi, which hands the work to the projected class. The array routines run each
 * element through those single-object routines, and every creating routine has a matching disposal
 * routine that releases the native references it took. Each RcwFactory attribute wraps a native
 * object, given as an IInspectable, in a new instance of its projected class.
 */
using System;

namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Turns an IInspectable for a native CanvasControl into the managed CanvasControl class. The
    /// type is internal and sealed, and EditorBrowsableState.Never keeps it out of editor
    /// completion lists.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasControlRcwFactoryAttribute : WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Passes the inspectable's ObjRef, not the IInspectable itself, to the projected
        /// constructor, so the wrapper is built around the object reference the caller already
        /// holds.
        /// </summary>
        public override object CreateInstance(WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl(inspectable.ObjRef);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// A struct with no fields that holds only static marshaling routines; no code here creates an
    /// instance of it. The routines come in pairs: CreateMarshaler with DisposeMarshaler,
    /// CreateMarshalerArray with DisposeMarshalerArray, FromManaged with DisposeAbi, and
    /// FromManagedArray with DisposeAbiArray.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasDrawEventArgs
    {
        /// <summary>
        /// Null maps to a null reference without calling the marshaler. Otherwise the object is
        /// marshaled with the IID from ICanvasDrawEventArgsMethods and isAggregation true, and the
        /// result must later be passed to DisposeMarshaler.
        /// </summary>
        public static WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs obj) => obj is null ? null : WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.CreateMarshaler<WinRT.Interop.IUnknownVftbl>(obj, ICanvasDrawEventArgsMethods.IID, isAggregation: true);

        /// <summary>
        /// Unlike CreateMarshaler, this method does no null check of its own and passes null
        /// straight to MarshalInspectable. The ObjectReferenceValue it returns is what FromManaged
        /// and CreateMarshalerArray build on.
        /// </summary>
        public static WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs obj) => WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasDrawEventArgsMethods.IID, isAggregation: true);

        /// <summary>
        /// A null reference gives IntPtr.Zero, so GetAbi(CreateMarshaler(null)) returns IntPtr.Zero
        /// because each step maps null to an empty value.
        /// </summary>
        public static IntPtr GetAbi(WinRT.IObjectReference value) => value is null ? IntPtr.Zero : WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        /// <summary>
        /// Turns a raw pointer back into a managed object by calling the projected class's static
        /// FromAbi, which also decides how IntPtr.Zero is handled.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs.FromAbi(thisPtr);

        /// <summary>
        /// Null gives IntPtr.Zero. Otherwise Detach pulls the pointer out of the temporary
        /// ObjectReferenceValue, so the caller owns that reference and must free it with
        /// DisposeAbi.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs obj) => obj is null ? IntPtr.Zero : CreateMarshaler2(obj).Detach();

        /// <summary>
        /// Each element goes through CreateMarshaler2 rather than CreateMarshaler, so array
        /// elements take the ObjectReferenceValue path. Free the result with DisposeMarshalerArray.
        /// </summary>
        public static WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        /// <summary>
        /// The box is typed only as object, and MarshalInterfaceHelper for CanvasDrawEventArgs
        /// reads its length and data pointer.
        /// </summary>
        public static (int length, IntPtr data) GetAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.GetAbiArray(box);

        /// <summary>
        /// Passes FromAbi as the per-element converter, so each pointer in the boxed array becomes
        /// a managed object exactly as a single FromAbi call would make it.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs[] FromAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.FromAbiArray(box, FromAbi);

        /// <summary>
        /// Uses the same per-element FromAbi conversion as FromAbiArray, but returns nothing and
        /// puts the results into the caller's array.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs[] array, object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Each element goes through FromManaged, so non-null elements become detached pointers
        /// owned by the caller and null elements become IntPtr.Zero. Release the whole result with
        /// DisposeAbiArray.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Disposal uses MarshalInspectable&lt;object&gt;, even though CreateMarshaler used the
        /// CanvasDrawEventArgs instantiation. Both deal in the same IObjectReference.
        /// </summary>
        public static void DisposeMarshaler(WinRT.IObjectReference value) => WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        /// <summary>
        /// Counterpart of CreateMarshalerArray; call it only after the native side has finished
        /// with the array.
        /// </summary>
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.MarshalerArray array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs>.DisposeMarshalerArray(array);

        /// <summary>
        /// Counterpart of FromManaged, for a pointer that FromManaged detached. Free each such
        /// pointer once, because after this call the caller no longer owns that reference.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        /// <summary>
        /// Counterpart of FromManagedArray for the boxed array form.
        /// </summary>
        public static void DisposeAbiArray(object box) => WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Works the same way as the CanvasControl factory, building a managed CanvasDrawEventArgs
    /// around the inspectable's object reference.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasDrawEventArgsRcwFactoryAttribute : WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasDrawEventArgs(inspectable.ObjRef);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Has the same routines as the CanvasDrawEventArgs marshaler, bound to CanvasImageSource and
    /// the IID from ICanvasImageSourceMethods. Only the class and the IID differ, so keep the five
    /// marshalers in step when editing one.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasImageSource
    {
        /// <summary>
        /// The IID passed here must come from ICanvasImageSourceMethods; an IID from another class
        /// would request a different interface from the object.
        /// </summary>
        public static WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource obj) => obj is null ? null : WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.CreateMarshaler<WinRT.Interop.IUnknownVftbl>(obj, ICanvasImageSourceMethods.IID, isAggregation: true);

        public static WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource obj) => WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasImageSourceMethods.IID, isAggregation: true);

        public static IntPtr GetAbi(WinRT.IObjectReference value) => value is null ? IntPtr.Zero : WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource.FromAbi(thisPtr);

        /// <summary>
        /// A null image source gives IntPtr.Zero. A non-null one gives a detached pointer that the
        /// caller frees with DisposeAbi.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource obj) => obj is null ? IntPtr.Zero : CreateMarshaler2(obj).Detach();

        public static WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.GetAbiArray(box);

        /// <summary>
        /// Uses FromAbi for each element, so the projected CanvasImageSource.FromAbi decides how
        /// every element pointer becomes a managed object.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource[] FromAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource[] array, object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Pair with DisposeAbiArray, because each element pointer was detached by FromManaged and
        /// is owned by the caller.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(WinRT.IObjectReference value) => WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.MarshalerArray array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Builds a managed CanvasImageSource around the inspectable's object reference, in the same
    /// way as the other factory attributes.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasImageSourceRcwFactoryAttribute : WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource(inspectable.ObjRef);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Marshaling routines for CanvasRegionsInvalidatedEventArgs, using the IID from
    /// ICanvasRegionsInvalidatedEventArgsMethods. Use the same pairing rules for creation and
    /// disposal as the other structs.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasRegionsInvalidatedEventArgs
    {
        /// <summary>
        /// Null returns null before any marshaling. A non-null object is marshaled with aggregation
        /// enabled, and the returned reference goes back through DisposeMarshaler.
        /// </summary>
        public static WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs obj) => obj is null ? null : WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.CreateMarshaler<WinRT.Interop.IUnknownVftbl>(obj, ICanvasRegionsInvalidatedEventArgsMethods.IID, isAggregation: true);

        public static WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs obj) => WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasRegionsInvalidatedEventArgsMethods.IID, isAggregation: true);

        public static IntPtr GetAbi(WinRT.IObjectReference value) => value is null ? IntPtr.Zero : WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs.FromAbi(thisPtr);

        /// <summary>
        /// Null gives IntPtr.Zero, with no call to CreateMarshaler2. Otherwise the detached pointer
        /// belongs to the caller.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs obj) => obj is null ? IntPtr.Zero : CreateMarshaler2(obj).Detach();

        public static WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.GetAbiArray(box);

        /// <summary>
        /// Each element is converted by this struct's FromAbi, which defers to
        /// CanvasRegionsInvalidatedEventArgs.FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs[] FromAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs[] array, object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// For example, an array holding one object and one null gives two entries: a detached
        /// pointer and IntPtr.Zero.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(WinRT.IObjectReference value) => WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.MarshalerArray array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.DisposeMarshalerArray(array);

        /// <summary>
        /// Releases a pointer that FromManaged returned; pointers read through GetAbi were not
        /// detached and belong to their marshaler instead.
        /// </summary>
        public static void DisposeAbi(IntPtr abi) => WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Wraps the inspectable's object reference in a new managed CanvasRegionsInvalidatedEventArgs.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasRegionsInvalidatedEventArgsRcwFactoryAttribute : WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs(inspectable.ObjRef);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Marshaling routines for CanvasSwapChainPanel, using the IID from
    /// ICanvasSwapChainPanelMethods. They have the same shape and ownership rules as the other
    /// structs.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasSwapChainPanel
    {
        /// <summary>
        /// Returns null for null input. Otherwise it marshals against the CanvasSwapChainPanel
        /// interface IID, and the result must be passed to DisposeMarshaler.
        /// </summary>
        public static WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel obj) => obj is null ? null : WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.CreateMarshaler<WinRT.Interop.IUnknownVftbl>(obj, ICanvasSwapChainPanelMethods.IID, isAggregation: true);

        public static WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel obj) => WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasSwapChainPanelMethods.IID, isAggregation: true);

        public static IntPtr GetAbi(WinRT.IObjectReference value) => value is null ? IntPtr.Zero : WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel.FromAbi(thisPtr);

        /// <summary>
        /// Null gives IntPtr.Zero. A non-null panel gives a detached pointer that must be released
        /// with DisposeAbi.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel obj) => obj is null ? IntPtr.Zero : CreateMarshaler2(obj).Detach();

        public static WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.GetAbiArray(box);

        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel[] FromAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel[] array, object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Builds its per-element pointers through FromManaged, so the null and ownership rules of
        /// FromManaged apply to every element.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(WinRT.IObjectReference value) => WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.MarshalerArray array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static void DisposeAbiArray(object box) => WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Wraps the inspectable's object reference in a new managed CanvasSwapChainPanel.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasSwapChainPanelRcwFactoryAttribute : WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel(inspectable.ObjRef);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Marshaling routines for CanvasVirtualControl, using the IID from
    /// ICanvasVirtualControlMethods. They have the same pairs of creating and disposing routines as
    /// the other structs.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasVirtualControl
    {
        /// <summary>
        /// Null returns null. Any other value is marshaled with the IID from
        /// ICanvasVirtualControlMethods and aggregation enabled.
        /// </summary>
        public static WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl obj) => obj is null ? null : WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.CreateMarshaler<WinRT.Interop.IUnknownVftbl>(obj, ICanvasVirtualControlMethods.IID, isAggregation: true);

        public static WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl obj) => WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasVirtualControlMethods.IID, isAggregation: true);

        public static IntPtr GetAbi(WinRT.IObjectReference value) => value is null ? IntPtr.Zero : WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.FromAbi(thisPtr);

        /// <summary>
        /// Null gives IntPtr.Zero. Otherwise Detach hands ownership of the pointer to the caller,
        /// to be freed with DisposeAbi.
        /// </summary>
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl obj) => obj is null ? IntPtr.Zero : CreateMarshaler2(obj).Detach();

        public static WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, IntPtr data) GetAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.GetAbiArray(box);

        /// <summary>
        /// The conversion of each element is left to CanvasVirtualControl.FromAbi through this
        /// struct's FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl[] FromAbiArray(object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.FromAbiArray(box, FromAbi);

        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl[] array, object box) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.CopyAbiArray(array, box, FromAbi);

        public static (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl[] array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(WinRT.IObjectReference value) => WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.MarshalerArray array) => WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl>.DisposeMarshalerArray(array);

        public static void DisposeAbi(IntPtr abi) => WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        /// <summary>
        /// Frees a boxed array produced by FromManagedArray, including the element pointers that
        /// FromManaged detached.
        /// </summary>
        public static void DisposeAbiArray(object box) => WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.UI.Xaml
{
    /// <summary>
    /// Builds a managed CanvasVirtualControl from an IInspectable, in the same way as the other
    /// factory attributes.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasVirtualControlRcwFactoryAttribute : WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Uses inspectable.ObjRef, so the new CanvasVirtualControl wraps the same native object
        /// the inspectable refers to.
        /// </summary>
        public override object CreateInstance(WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl(inspectable.ObjRef);
    }
}
