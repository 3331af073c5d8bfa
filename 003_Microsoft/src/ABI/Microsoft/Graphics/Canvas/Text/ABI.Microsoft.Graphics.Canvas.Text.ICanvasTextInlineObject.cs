/*
 * Bridges the projected inline object interface between native and managed code in both
 * directions. Native callers use the stdcall entry points for Draw and for the Baseline,
 * BreakAfter, BreakBefore and SupportsSideways getters; each one maps its this pointer to the
 * managed object, converts the arguments, calls the member and returns 0 or an HRESULT built from
 * any exception. Managed code that casts a WinRT object to the interface reaches the explicit
 * implementations, which look up the object reference for this interface and forward each member,
 * DrawBounds and Size among them, to static helpers on ICanvasTextInlineObjectMethods.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    public static class ICanvasTextInlineObjectMethods
    {
        /// <summary>
        /// Passes through the internal interface's static field, so public code can get the vtable
        /// pointer.
        /// </summary>
        public static unsafe nint AbiToProjectionVftablePtr => ICanvasTextInlineObject.AbiToProjectionVftablePtr;
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::System;
    using global::System.Runtime.InteropServices;

    // Projected interface of Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementationAttribute]
    [global::System.Runtime.InteropServices.GuidAttribute("7A89EE99-CE2A-47FA-9DD2-0A6825F6053F")]
    internal interface ICanvasTextInlineObject : global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject
    {
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// textRenderer comes in as an interface pointer and is wrapped as the projected renderer,
        /// while brush comes in as an inspectable pointer and becomes a plain object. The two flags
        /// arrive as bytes, and any nonzero byte reads as true: 2 gives true, and only 0 gives
        /// false.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_Draw_0(global::System.IntPtr thisPtr, global::System.IntPtr textRenderer, System.Numerics.Vector2 point, byte isSideways, byte isRightToLeft, global::System.IntPtr brush)
        {
            // There are no out values to clear, so a failure only reports the HRESULT. Argument
            // conversion runs inside the try as well, so a throw while wrapping the renderer or
            // brush is reported the same way as a throw from Draw.
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject>(thisPtr).Draw(global::WinRT.MarshalInterface<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>.FromAbi(textRenderer), point, isSideways != 0, isRightToLeft != 0, global::WinRT.MarshalInspectable<object>.FromAbi(brush));
            }
            catch (global::System.Exception __exception__)
            {
                // Records the exception as error info for the native caller before converting it
                // to an HRESULT.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// The float out value is set to 0.0f before the try, so if the getter throws, the caller
        /// reads zero and not whatever was in its memory.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_get_Baseline_2(global::System.IntPtr thisPtr, float* value)
        {
            float __value = default;
            *value = default;
            try
            {
                // The property is read once into a local and written out only on success.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject>(thisPtr).Baseline;
                *value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// The enum is written through the pointer with no conversion because the native and
        /// managed sides use the same enum type. It is cleared to its default first so that a
        /// failing getter leaves a defined value.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_get_BreakAfter_6(global::System.IntPtr thisPtr, global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition* value)
        {
            global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition __value = default;
            *(global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition*)value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject>(thisPtr).BreakAfter;
                *(global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition*)value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Matches the BreakAfter entry point; only the property read differs.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_get_BreakBefore_5(global::System.IntPtr thisPtr, global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition* value)
        {
            global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition __value = default;
            *(global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition*)value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject>(thisPtr).BreakBefore;
                *(global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition*)value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// The native side takes a byte, so true is written as 1 and false as 0. The byte is
        /// cleared first, which means a failed read reports false.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_get_SupportsSideways_3(global::System.IntPtr thisPtr, byte* value)
        {
            bool __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject>(thisPtr).SupportsSideways;
                *value = (byte)(__value ? 1 : 0);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// The object reference is looked up by this interface's type handle on every call and
        /// passed to the static helper along with the unchanged arguments.
        /// </summary>
        void global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.Draw(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer textRenderer, global::System.Numerics.Vector2 point, bool isSideways, bool isRightToLeft, object brush)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.Draw(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle), textRenderer, point, isSideways, isRightToLeft, brush);
        }

        /// <summary>
        /// Every getter below looks up the object reference again on each read instead of keeping
        /// it in a field.
        /// </summary>
        float global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.Baseline
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.get_Baseline(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle));
        }

        global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.BreakAfter
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.get_BreakAfter(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle));
        }

        global::Microsoft.Graphics.Canvas.Text.CanvasLineBreakCondition global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.BreakBefore
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.get_BreakBefore(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle));
        }

        /// <summary>
        /// DrawBounds and Size are structs returned by value, so each read gives the caller its own
        /// copy.
        /// </summary>
        global::Windows.Foundation.Rect global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.DrawBounds
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.get_DrawBounds(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle));
        }

        global::Windows.Foundation.Size global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.Size
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.get_Size(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle));
        }

        bool global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject.SupportsSideways
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObjectMethods.get_SupportsSideways(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject).TypeHandle));
        }
    }
}
