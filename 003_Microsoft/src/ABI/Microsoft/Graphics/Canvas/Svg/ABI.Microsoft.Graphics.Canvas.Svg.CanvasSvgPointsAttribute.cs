using System;

namespace ABI.Microsoft.Graphics.Canvas.Svg
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#if EMBED
    internal
#else
    public
#endif
    struct CanvasSvgPointsAttribute
    {
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute obj) =>
            (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ICanvasSvgPointsAttributeMethods.IID) : null;
        public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ICanvasSvgPointsAttributeMethods.IID);
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute FromAbi(IntPtr thisPtr) => global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute.FromAbi(thisPtr);
        public static IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static global::System.ValueTuple<int, IntPtr> GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.CopyAbiArray(array, box, FromAbi);
        public static global::System.ValueTuple<int, IntPtr> FromManagedArray(global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute>.DisposeMarshalerArray(array);
        public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CanvasSvgPointsAttributeRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Microsoft.Graphics.Canvas.Svg.CanvasSvgPointsAttribute(inspectable.ObjRef);
    }
}
