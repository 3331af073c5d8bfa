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
    struct LuminanceToAlphaEffect
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect obj)
        {
            return obj is not null ? MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Microsoft.Graphics.Canvas.Effects.ILuminanceToAlphaEffectMethods.IID) : null;
        }
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect obj)
        {
            return MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Microsoft.Graphics.Canvas.Effects.ILuminanceToAlphaEffectMethods.IID);
        }
        public static unsafe IntPtr GetAbi(global::WinRT.IObjectReference value)
        {
            return value is not null ? MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;
        }
        public static unsafe global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect FromAbi(IntPtr thisPtr)
        {
            return global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect.FromAbi(thisPtr);
        }
        public static unsafe IntPtr FromManaged(global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect obj)
        {
            return obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;
        }
        public static MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, IntPtr data) GetAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.GetAbiArray(box);
        public static unsafe global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect[] FromAbiArray(object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect[] array, object box) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, IntPtr data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect[] array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value)
        {
            MarshalInspectable<object>.DisposeMarshaler(value);
        }
        public static void DisposeMarshalerArray(MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.MarshalerArray array) => MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(IntPtr abi)
        {
            MarshalInspectable<object>.DisposeAbi(abi);
        }
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal unsafe sealed class LuminanceToAlphaEffectRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Microsoft.Graphics.Canvas.Effects.LuminanceToAlphaEffect(inspectable.ObjRef);
        }
    }
}
#pragma warning restore 0169
