/*
 * Bridges the projected text renderer interface between native and managed code in both
 * directions. Native callers invoke the stdcall entry points with a this pointer; each one finds
 * the managed renderer with ComWrappersSupport.FindObject, turns native pointers, strings, byte
 * flags and length-plus-pointer arrays into managed values, makes the call and returns 0 or an
 * HRESULT built from the exception. Managed code that casts a WinRT object to the interface lands
 * in the explicit implementations, which look up the object reference for this interface and hand
 * every argument unchanged to static helpers on ICanvasTextRendererMethods. Getters follow the
 * same split and write their results through out pointers on the native side.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    public static class ICanvasTextRendererMethods
    {
        /// <summary>
        /// Exposes the internal interface's vtable pointer field to public code.
        /// </summary>
        public static unsafe nint AbiToProjectionVftablePtr => ICanvasTextRenderer.AbiToProjectionVftablePtr;
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::System;
    using global::System.Runtime.InteropServices;

    // Projected interface of Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementationAttribute]
    [global::System.Runtime.InteropServices.GuidAttribute("9AAEECE5-8D09-4A64-B322-AF030421B2E4")]
    internal interface ICanvasTextRenderer : global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer
    {
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// This is the widest entry point. Each array arrives as a length and a pointer:
        /// __glyphsSize with glyphs, and __clusterMapIndicesSize with clusterMapIndices. For
        /// example, __glyphsSize 3 and a pointer to three glyphs become a CanvasGlyph[3]. fontFace
        /// goes through the CanvasFontFace ABI helper, localeName and textString through
        /// MarshalString, brush becomes a plain object, and isSideways is true for any nonzero
        /// byte.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_DrawGlyphRun_0(global::System.IntPtr thisPtr, System.Numerics.Vector2 point, global::System.IntPtr fontFace, float fontSize, int __glyphsSize, global::System.IntPtr glyphs, byte isSideways, uint bidiLevel, global::System.IntPtr brush, global::Microsoft.Graphics.Canvas.Text.CanvasTextMeasuringMode measuringMode, global::System.IntPtr localeName, global::System.IntPtr textString, int __clusterMapIndicesSize, global::System.IntPtr clusterMapIndices, uint characterIndex, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            // All conversions run inside the try, so a bad array, string or font face is reported
            // as an HRESULT in the same way as a throw from DrawGlyphRun.
            try
            {
                // MarshalBlittable can copy both arrays directly because CanvasGlyph and int are
                // blittable. The length and pointer are repacked as a tuple in the (Length, Data)
                // order that FromAbiArray takes.
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>(thisPtr).DrawGlyphRun(point, global::ABI.Microsoft.Graphics.Canvas.Text.CanvasFontFace.FromAbi(fontFace), fontSize, global::WinRT.MarshalBlittable<global::Microsoft.Graphics.Canvas.Text.CanvasGlyph>.FromAbiArray((__glyphsSize, glyphs)), isSideways != 0, bidiLevel, global::WinRT.MarshalInspectable<object>.FromAbi(brush), measuringMode, global::WinRT.MarshalString.FromAbi(localeName), global::WinRT.MarshalString.FromAbi(textString), global::WinRT.MarshalBlittable<int>.FromAbiArray((__clusterMapIndicesSize, clusterMapIndices)), characterIndex, glyphOrientation);
            }
            catch (global::System.Exception __exception__)
            {
                // Stores the exception as error info so the native caller can read its details,
                // then returns the matching HRESULT.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Returning 0 signals success to the native caller; nothing is written back because
            // DrawGlyphRun has no results.
            return 0;
        }

        /// <summary>
        /// The floats, the text direction, the measuring mode and the glyph orientation pass
        /// through unchanged. Only brush, which becomes an object, and localeName, which becomes a
        /// string, need conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_DrawStrikethrough_1(global::System.IntPtr thisPtr, System.Numerics.Vector2 point, float strikethroughWidth, float strikethroughThickness, float strikethroughOffset, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection, global::System.IntPtr brush, global::Microsoft.Graphics.Canvas.Text.CanvasTextMeasuringMode textMeasuringMode, global::System.IntPtr localeName, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            try
            {
                // The brush is handed over as an untyped object, so the renderer has to work out
                // its concrete type itself.
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>(thisPtr).DrawStrikethrough(point, strikethroughWidth, strikethroughThickness, strikethroughOffset, textDirection, global::WinRT.MarshalInspectable<object>.FromAbi(brush), textMeasuringMode, global::WinRT.MarshalString.FromAbi(localeName), glyphOrientation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Takes the same arguments as the strikethrough entry point plus runHeight, in the same
        /// order the managed DrawUnderline expects them.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_DrawUnderline_2(global::System.IntPtr thisPtr, System.Numerics.Vector2 point, float underlineWidth, float underlineThickness, float underlineOffset, float runHeight, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection, global::System.IntPtr brush, global::Microsoft.Graphics.Canvas.Text.CanvasTextMeasuringMode textMeasuringMode, global::System.IntPtr localeName, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>(thisPtr).DrawUnderline(point, underlineWidth, underlineThickness, underlineOffset, runHeight, textDirection, global::WinRT.MarshalInspectable<object>.FromAbi(brush), textMeasuringMode, global::WinRT.MarshalString.FromAbi(localeName), glyphOrientation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// inlineObject is wrapped as the projected inline object interface, so the renderer can
        /// call its members. Both flags are bytes where any nonzero value means true, and the glyph
        /// orientation enum passes through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_DrawInlineObject_3(global::System.IntPtr thisPtr, System.Numerics.Vector2 point, global::System.IntPtr inlineObject, byte isSideways, byte isRightToLeft, global::System.IntPtr brush, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            try
            {
                // If the renderer calls back into the wrapped inline object, that call goes
                // through the projected interface and not through this entry point.
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>(thisPtr).DrawInlineObject(point, global::WinRT.MarshalInterface<global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject>.FromAbi(inlineObject), isSideways != 0, isRightToLeft != 0, global::WinRT.MarshalInspectable<object>.FromAbi(brush), glyphOrientation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// The out value is set to 0.0f before the try, so a failing Dpi getter leaves zero for the
        /// caller.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_get_Dpi_6(global::System.IntPtr thisPtr, float* value)
        {
            float __value = default;
            *value = default;
            try
            {
                // The property is read into a local first and written through the pointer only
                // after the read succeeds.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>(thisPtr).Dpi;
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
        /// The native side takes a byte: true is written as 1 and false as 0, and the byte is
        /// cleared first, so a failed read reports false.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_get_PixelSnappingDisabled_4(global::System.IntPtr thisPtr, byte* value)
        {
            bool __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer>(thisPtr).PixelSnappingDisabled;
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
        /// The object reference for this interface is looked up by type handle on every call. All
        /// thirteen arguments, arrays and strings among them, go to the static helper unchanged,
        /// and the helper does the conversion back to native.
        /// </summary>
        void global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.DrawGlyphRun(global::System.Numerics.Vector2 point, global::Microsoft.Graphics.Canvas.Text.CanvasFontFace fontFace, float fontSize, global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] glyphs, bool isSideways, uint bidiLevel, object brush, global::Microsoft.Graphics.Canvas.Text.CanvasTextMeasuringMode measuringMode, string localeName, string textString, int[] clusterMapIndices, uint characterIndex, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.DrawGlyphRun(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle), point, fontFace, fontSize, glyphs, isSideways, bidiLevel, brush, measuringMode, localeName, textString, clusterMapIndices, characterIndex, glyphOrientation);
        }

        /// <summary>
        /// Forwards to the static helper with the object reference for this interface, keeping the
        /// argument order of the native strikethrough entry point.
        /// </summary>
        void global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.DrawStrikethrough(global::System.Numerics.Vector2 point, float strikethroughWidth, float strikethroughThickness, float strikethroughOffset, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection, object brush, global::Microsoft.Graphics.Canvas.Text.CanvasTextMeasuringMode textMeasuringMode, string localeName, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.DrawStrikethrough(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle), point, strikethroughWidth, strikethroughThickness, strikethroughOffset, textDirection, brush, textMeasuringMode, localeName, glyphOrientation);
        }

        /// <summary>
        /// Forwards in the same way as DrawStrikethrough, with runHeight placed after the offset.
        /// </summary>
        void global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.DrawUnderline(global::System.Numerics.Vector2 point, float underlineWidth, float underlineThickness, float underlineOffset, float runHeight, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection, object brush, global::Microsoft.Graphics.Canvas.Text.CanvasTextMeasuringMode textMeasuringMode, string localeName, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.DrawUnderline(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle), point, underlineWidth, underlineThickness, underlineOffset, runHeight, textDirection, brush, textMeasuringMode, localeName, glyphOrientation);
        }

        /// <summary>
        /// inlineObject is passed to the helper as the projected interface, and the helper turns it
        /// back into a native pointer.
        /// </summary>
        void global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.DrawInlineObject(global::System.Numerics.Vector2 point, global::Microsoft.Graphics.Canvas.Text.ICanvasTextInlineObject inlineObject, bool isSideways, bool isRightToLeft, object brush, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation glyphOrientation)
        {
            global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.DrawInlineObject(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle), point, inlineObject, isSideways, isRightToLeft, brush, glyphOrientation);
        }

        /// <summary>
        /// The getters resolve the object reference on each read and do not cache it in this
        /// interface.
        /// </summary>
        float global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.Dpi
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.get_Dpi(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle));
        }

        bool global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.PixelSnappingDisabled
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.get_PixelSnappingDisabled(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle));
        }

        /// <summary>
        /// Transform is read only on this managed side. The Matrix3x2 is a struct returned by
        /// value, so callers get a copy, and changing it does not change the renderer.
        /// </summary>
        System.Numerics.Matrix3x2 global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer.Transform
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextRendererMethods.get_Transform(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextRenderer).TypeHandle));
        }
    }
}
