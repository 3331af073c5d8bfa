/*
 * Connects the projected text analyzer options interface to code on both sides of the native
 * boundary. Native callers use the UnmanagedCallersOnly entry points with a this pointer; each
 * finds the managed implementation, calls it, writes results through the out pointers and returns
 * an HRESULT. Managed code that casts a WinRT object to the interface lands in the explicit
 * implementations, which fetch the object reference for this interface and forward to static
 * helpers on ICanvasTextAnalyzerOptionsMethods. The public static class passes through the vtable
 * pointer field of the internal interface.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    public static class ICanvasTextAnalyzerOptionsMethods
    {
        /// <summary>
        /// Reads through to the internal interface's field, so code outside this assembly can reach
        /// the vtable pointer without seeing the internal type.
        /// </summary>
        public static unsafe nint AbiToProjectionVftablePtr => ICanvasTextAnalyzerOptions.AbiToProjectionVftablePtr;
    }
}
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    using global::System;
    using global::System.Runtime.InteropServices;

    // Projected interface of Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementationAttribute]
    [global::System.Runtime.InteropServices.GuidAttribute("31F2406A-8C5F-4E12-8BD6-CFBBC7214D02")]
    internal interface ICanvasTextAnalyzerOptions : global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions
    {
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// Can be called only from native code through a function pointer, using stdcall and an int
        /// HRESULT. Both out pointers are cleared before any managed work, so a caller that ignores
        /// a failure code still reads zeros and not stale memory.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_GetVerticalGlyphOrientation_2(global::System.IntPtr thisPtr, System.Int32 characterIndex, System.Int32* characterCount, global::Microsoft.Graphics.Canvas.Text.CanvasVerticalGlyphOrientation* value)
        {
            global::Microsoft.Graphics.Canvas.Text.CanvasVerticalGlyphOrientation __value = default;
            *characterCount = default;
            *(global::Microsoft.Graphics.Canvas.Text.CanvasVerticalGlyphOrientation*)value = default;
            System.Int32 __characterCount = default;
            try
            {
                // FindObject maps the native this pointer back to the managed object. The count
                // comes back through a local, and both results are copied out only after the call
                // returns, so a throw leaves both at their cleared defaults.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions>(thisPtr).GetVerticalGlyphOrientation(characterIndex, out __characterCount);
                *characterCount = __characterCount;
                *value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                // The exception is stored as the thread's error info before it is turned into an
                // HRESULT, so the native caller can read more than the bare code; no exception
                // crosses into native code.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Zero is S_OK, the only success value these entry points return.
            return 0;
        }

        /// <summary>
        /// Follows the same steps as the glyph orientation entry point, with an unsigned bidi level
        /// as the second result; characterCount is written before value, and neither is written if
        /// the call throws.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static int Do_Abi_GetBidiLevel_3(global::System.IntPtr thisPtr, System.Int32 characterIndex, System.Int32* characterCount, System.UInt32* value)
        {
            System.UInt32 __value = default;
            *characterCount = default;
            *value = default;
            System.Int32 __characterCount = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions>(thisPtr).GetBidiLevel(characterIndex, out __characterCount);
                *characterCount = __characterCount;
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
        /// The cast to IWinRTObject assumes this interface is reached through a dynamic cast on a
        /// WinRT object. The type handle picks the object reference for this interface, and
        /// characterCount is passed straight to the helper as an out argument.
        /// </summary>
        string global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions.GetLocaleName(int characterIndex, out int characterCount)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptionsMethods.GetLocaleName(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions).TypeHandle), characterIndex, out characterCount);
        }

        global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions.GetNumberSubstitution(int characterIndex, out int characterCount)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptionsMethods.GetNumberSubstitution(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions).TypeHandle), characterIndex, out characterCount);
        }

        global::Microsoft.Graphics.Canvas.Text.CanvasVerticalGlyphOrientation global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions.GetVerticalGlyphOrientation(int characterIndex, out int characterCount)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptionsMethods.GetVerticalGlyphOrientation(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions).TypeHandle), characterIndex, out characterCount);
        }

        uint global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions.GetBidiLevel(int characterIndex, out int characterCount)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptionsMethods.GetBidiLevel(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions).TypeHandle), characterIndex, out characterCount);
        }
    }
}
