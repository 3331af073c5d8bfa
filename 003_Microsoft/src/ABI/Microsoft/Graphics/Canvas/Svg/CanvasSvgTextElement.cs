/*
 * Marshals CanvasSvgTextElement objects between their managed projection and raw WinRT pointers,
 * and supplies managed implementations of the ICanvasSvgAttribute and ICanvasSvgElement interfaces
 * for native objects. The struct converts single objects and arrays against the
 * ICanvasSvgTextElementMethods.IID interface id, and the factory attribute wraps a native text
 * element in the projected class. Each interface member looks up the object reference registered
 * for the public interface type and hands it to a static helper in the matching Methods class,
 * which performs the native call. The Methods classes also expose each interface's
 * AbiToProjectionVftablePtr.
 */
namespace ABI.Microsoft.Graphics.Canvas.Svg {
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasSvgTextElement {
        /// <summary>
        /// A null element produces a null reference. Otherwise the element is wrapped against the
        /// text element interface id.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgTextElementMethods.IID, true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgTextElementMethods.IID, true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement FromAbi(nint thisPtr) => (global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement)global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement.FromAbi(thisPtr);
        /// <summary>
        /// Null becomes a zero pointer. Otherwise the pointer is detached from CreateMarshaler2's
        /// value, so the receiver owns that reference and releases it, for instance through
        /// DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.GetAbiArray(box);
        /// <summary>
        /// Each pointer in the boxed array is converted by FromAbi into a projected
        /// CanvasSvgTextElement.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Goes through FromManaged for each element, so null entries passed to the lambda become
        /// zero pointers.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Releases a boxed native array of text element pointers.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasSvgTextElementRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute {
        /// <summary>
        /// Wraps the native text element's object reference in the managed CanvasSvgTextElement.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Svg.CanvasSvgTextElement(inspectable.ObjRef);
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Svg {
    using global::System;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.InteropServices;

    using global::Windows.Foundation;

    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// Public entry point for the attribute interface's vtable pointer, read from the ABI
    /// interface's static field.
    /// </summary>
    public static class ICanvasSvgAttributeMethods
    {
        public static nint AbiToProjectionVftablePtr => ABI.Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute.AbiToProjectionVftablePtr;
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Svg {
    using global::System;
    using global::System.Runtime.InteropServices;

    using global::WinRT;

    /// <summary>
    /// DynamicInterfaceCastableImplementation lets the runtime use these member bodies when an
    /// IDynamicInterfaceCastable object is cast to the public ICanvasSvgAttribute, and the Guid
    /// attribute gives the interface id. Every member casts this to IWinRTObject, so the
    /// implementation relies on the object implementing that interface.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    [Guid("652786A8-F3AB-4083-991D-9748AA86BD6E")]
    internal interface ICanvasSvgAttribute : global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute, IDisposable {
        /// <summary>
        /// Read by ICanvasSvgAttributeMethods.AbiToProjectionVftablePtr.
        /// </summary>
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// Looks up the object reference stored for the public ICanvasSvgAttribute type handle and
        /// passes it to the static Clone helper, which makes the native call and returns the
        /// result.
        /// </summary>
        global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute.Clone() { var __this = ((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute).TypeHandle); return ICanvasSvgAttributeMethods.Clone(__this);}

        /// <summary>
        /// Uses the same lookup and forward as Clone, but returns the element that
        /// ICanvasSvgAttributeMethods.GetElement produces for this object's reference.
        /// </summary>
        global::Microsoft.Graphics.Canvas.Svg.CanvasSvgNamedElement global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute.GetElement() { var __this = ((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute).TypeHandle); return ICanvasSvgAttributeMethods.GetElement(__this);}

        /// <summary>
        /// The property getter repeats the reference lookup on each read, then forwards to the
        /// get_Device helper.
        /// </summary>
        global::Microsoft.Graphics.Canvas.CanvasDevice global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute.Device { get { var __this = ((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgAttribute).TypeHandle); return ICanvasSvgAttributeMethods.get_Device(__this); } }

        /// <summary>
        /// Forwards disposal to the object's own IDisposable implementation, reached through its
        /// IWinRTObject view.
        /// </summary>
        void IDisposable.Dispose()
        {
            ((IDisposable)(IWinRTObject)this).Dispose();
        }
    }

    /// <summary>
    /// Exposes the element interface's vtable pointer. The unqualified ICanvasSvgElement resolves
    /// to the internal interface in this namespace.
    /// </summary>
    public static class ICanvasSvgElementMethods
    {
        public static nint AbiToProjectionVftablePtr => ICanvasSvgElement.AbiToProjectionVftablePtr;
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Svg {
    using global::System;
    using global::System.Runtime.InteropServices;

    using global::WinRT;

    /// <summary>
    /// Gives managed bodies to the public ICanvasSvgElement members when a dynamically castable
    /// object is cast to it, and the Guid names the interface id those calls use.
    /// </summary>
    [DynamicInterfaceCastableImplementation]
    [Guid("0775CB81-C555-45BF-9795-0FF59151C3BE")]
    internal interface ICanvasSvgElement : global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement, IDisposable {
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// Each read fetches the reference for the public ICanvasSvgElement type handle and lets
        /// get_ContainingDocument perform the native call.
        /// </summary>
        global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement.ContainingDocument { get { var __this = ((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement).TypeHandle); return ICanvasSvgElementMethods.get_ContainingDocument(__this); } }

        /// <summary>
        /// Follows the same pattern for Device, forwarding the looked-up reference to
        /// ICanvasSvgElementMethods.get_Device.
        /// </summary>
        global::Microsoft.Graphics.Canvas.CanvasDevice global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement.Device { get { var __this = ((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement).TypeHandle); return ICanvasSvgElementMethods.get_Device(__this); } }

        /// <summary>
        /// Returns whatever get_Parent produces for this element's reference, typed as a
        /// CanvasSvgNamedElement.
        /// </summary>
        global::Microsoft.Graphics.Canvas.Svg.CanvasSvgNamedElement global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement.Parent { get { var __this = ((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Svg.ICanvasSvgElement).TypeHandle); return ICanvasSvgElementMethods.get_Parent(__this); } }

        /// <summary>
        /// Delegates disposal to the underlying object through its IWinRTObject cast, as the
        /// attribute interface does.
        /// </summary>
        void IDisposable.Dispose()
        {
            ((IDisposable)(IWinRTObject)this).Dispose();
        }
    }
}
