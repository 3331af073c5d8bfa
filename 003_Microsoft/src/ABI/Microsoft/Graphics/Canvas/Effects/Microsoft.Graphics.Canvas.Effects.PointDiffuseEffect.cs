#pragma warning disable 0169
#nullable enable

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::WinRT;

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
#if EMBED
    internal
#else
    public
#endif
    struct PointDiffuseEffect
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect obj)
        {
            return obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Effects.IPointDiffuseEffectMethods.IID) : null;
        }
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect obj)
        {
            return MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Effects.IPointDiffuseEffectMethods.IID);
        }
        public static unsafe IntPtr GetAbi(global::WinRT.IObjectReference value)
        {
            return value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        }
        public static unsafe global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect FromAbi(IntPtr thisPtr)
        {
            return global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect.FromAbi(thisPtr);
        }
        public static unsafe IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect obj)
        {
            return obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        }
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.GetAbiArray(box);
        public static unsafe global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value)
        {
            MarshalInspectable<object>.DisposeMarshaler(value);
        }
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.PointDiffuseEffect>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(IntPtr abi)
        {
            MarshalInspectable<object>.DisposeAbi(abi);
        }
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
#pragma warning restore 0169
