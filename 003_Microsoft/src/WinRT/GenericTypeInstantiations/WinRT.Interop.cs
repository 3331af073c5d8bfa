/*
 * Sets up the native-call plumbing for Windows Runtime generic collection and async-handler
 * interfaces instantiated over Microsoft.Graphics.Canvas types, and declares the integer enums
 * those types pass to and from native code. Each static class holds an Initialized property whose
 * initializer calls Init once per type. EnsureInitialized only reads that property, so callers can
 * force the one-time setup before the interface is used. Init passes function pointers to the
 * class's own static members to an ABI helper's InitRcwHelper, with type arguments pairing each
 * managed type with its native form. The completion-handler classes add an unmanaged entry point
 * that readies the matching IAsyncOperation class, wraps the native operation and converts any
 * exception into an HRESULT.
 */
#pragma warning disable 169, 414, 649, 8019, CA1416, CS0169, CS0414, CS0649, IDE0008, IDE0059, IDE0060, IDE1006, CA1813, CA1822, CA2009
using System;

namespace WinRT.GenericTypeInstantiations
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::WinRT;
    using global::WinRT.Interop;
    using global::ABI.Microsoft.Graphics.Canvas.Text;
    using global::Microsoft.Graphics.Canvas;
    using global::Microsoft.Graphics.Canvas.Svg;
    using global::Microsoft.Graphics.Canvas.Text;
    using global::System.Collections.Generic;
    using global::System.Numerics;
    using global::Windows.Foundation;
    using global::Windows.Foundation.Collections;
    using global::Windows.Graphics.Effects;
    using global::Windows.UI;

    static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Microsoft_Graphics_Canvas_CanvasVirtualBitmap
    {
        /// <summary>
        /// Reading Initialized triggers this class's static initialization, so Init has run by the
        /// time this returns; the true result only signals that the setup completed.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// UnmanagedCallersOnly with stdcall means native code can reach this method only through a
        /// function pointer, and managed code cannot call it directly; its parameters and return
        /// stay blittable (IntPtr, an enum, int) for that reason.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, AsyncStatus asyncStatus)
        {
            // Runs before the try so the IAsyncOperation<CanvasVirtualBitmap> class has finished
            // its one-time setup before FromAbi wraps asyncInfo as that interface.
            Windows_Foundation_IAsyncOperation_1_Microsoft_Graphics_Canvas_CanvasVirtualBitmap.EnsureInitialized();
            try
            {
                // FromAbi turns the raw asyncInfo pointer into a managed
                // IAsyncOperation<CanvasVirtualBitmap>. Abi_Invoke receives that object, the
                // status and thisPtr, which identifies the handler being invoked.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Microsoft.Graphics.Canvas.CanvasVirtualBitmap, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Microsoft.Graphics.Canvas.CanvasVirtualBitmap>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (Exception __exception__)
            {
                // An exception must not unwind across the native boundary, so it stops here.
                // SetErrorInfo records its details for the native caller before the matching
                // HRESULT is returned.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Zero is S_OK, the success HRESULT the native caller expects when the handler ran
            // without throwing.
            return 0;
        }
        
        /// <summary>
        /// The initializer runs once, during type initialization. If Init throws, type
        /// initialization fails, and later reads of Initialized throw TypeInitializationException
        /// instead of retrying.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Graphics_Effects_IGraphicsEffectSource
    {
        /// <summary>
        /// Forces the one-time registration in Init; repeated calls only read the cached true.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Registers the static First member with the enumerable helper for IGraphicsEffectSource
        /// elements. The second type argument, IntPtr, is the native form each element travels as.
        /// </summary>
        private static unsafe global::System.Boolean Init()
        {
            // The address-of operator yields an unmanaged function pointer to a static method,
            // which is why Init is marked unsafe.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::Windows.Graphics.Effects.IGraphicsEffectSource, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        /// <summary>
        /// Cached result of Init; because it is assigned once during type initialization, the
        /// registration never runs twice for this type.
        /// </summary>
        private static bool Initialized { get; } = Init();
    };

    static partial class Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedGlyphOrientation
    {
        /// <summary>
        /// Read by callers that need the get_Key/get_Value registration for this pair type in place
        /// first.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// The four type arguments run key, key's native form, value, value's native form.
        /// CanvasCharacterRange is used unchanged on both sides, while the glyph orientation value
        /// uses the ABI namespace's CanvasAnalyzedGlyphOrientation for its native form.
        /// </summary>
        private static unsafe global::System.Boolean Init()
        {
            // Hands the two accessor pointers over together, so key and value lookups for this
            // pair are registered in a single step.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation, global::ABI.Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }
        /// <summary>
        /// Evaluated once; Init always returns true, so a false value cannot occur here.
        /// </summary>
        private static bool Initialized { get; } = Init();
    };

    static partial class Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedBidi
    {
        /// <summary>
        /// Ensures the bidi key/value pair accessors are registered before use.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Unlike the glyph orientation pair, CanvasAnalyzedBidi is passed as its own native form,
        /// just as the CanvasCharacterRange key is.
        /// </summary>
        private static unsafe global::System.Boolean Init()
        {
            // Registers get_Key and get_Value for pairs of CanvasCharacterRange and
            // CanvasAnalyzedBidi.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }
        private static bool Initialized { get; } = Init();
    };

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedScript_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of range/script pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// The element type is a KeyValuePair, but each element still crosses as an IntPtr, the
        /// second type argument.
        /// </summary>
        private static unsafe global::System.Boolean Init()
        {
            // Passes only First; iteration itself uses the matching IIterator class's get_Current
            // and GetMany registrations.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasScaledFont_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of range/scaled-font pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Same pattern as the other IIterable classes, with CanvasScaledFont as the pair's value
        /// type.
        /// </summary>
        private static unsafe global::System.Boolean Init()
        {
            // First's address is the only pointer supplied for this enumerable.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Microsoft_Graphics_Canvas_Svg_CanvasSvgDocument
    {
        /// <summary>
        /// Same role as the CanvasVirtualBitmap handler's EnsureInitialized, here for the
        /// CanvasSvgDocument completion handler.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Native-only stdcall entry point; its signature must stay blittable for the unmanaged
        /// call.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, AsyncStatus asyncStatus)
        {
            // The IAsyncOperation<CanvasSvgDocument> class must finish its setup before asyncInfo
            // is wrapped, so this call sits outside the try.
            Windows_Foundation_IAsyncOperation_1_Microsoft_Graphics_Canvas_Svg_CanvasSvgDocument.EnsureInitialized();
            try
            {
                // Wraps asyncInfo as IAsyncOperation<CanvasSvgDocument> and hands it, with thisPtr
                // and the status, to the shared handler helper.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument, global::System.IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Microsoft.Graphics.Canvas.Svg.CanvasSvgDocument>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (Exception __exception__)
            {
                // Converts the exception into recorded error info plus an HRESULT, since it cannot
                // propagate to the native caller.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Returns S_OK after a handler that completed without throwing.
            return 0;
        }
        
        /// <summary>
        /// Initialized once per type; a failure inside Init leaves this type permanently unusable.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_String__object_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of string/object pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Both String and Object are reference types, and the pair element crosses as an IntPtr.
        /// </summary>
        private static unsafe global::System.Boolean Init()
        {
            // Registers First for KeyValuePair<string, object> sequences.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Object>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedBidi_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of range/bidi pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // Registers First for KeyValuePair<CanvasCharacterRange, CanvasAnalyzedBidi>
            // sequences.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasNumberSubstitution_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of range/number-substitution pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // Registers First for KeyValuePair<CanvasCharacterRange, CanvasNumberSubstitution>
            // sequences.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IMapView_2_String__object
    {
        /// <summary>
        /// Reading Initialized triggers the one-time Init for the string/object map view interface.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Evaluated once during type initialization of this map view class.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Microsoft_Graphics_Canvas_CanvasBitmap
    {
        /// <summary>
        /// Same role as the other completion handlers' EnsureInitialized, here for CanvasBitmap.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Native-only stdcall entry point for the CanvasBitmap completion handler.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, AsyncStatus asyncStatus)
        {
            // Readies IAsyncOperation<CanvasBitmap> before FromAbi needs it; this happens outside
            // the try.
            Windows_Foundation_IAsyncOperation_1_Microsoft_Graphics_Canvas_CanvasBitmap.EnsureInitialized();
            try
            {
                // Wraps asyncInfo as IAsyncOperation<CanvasBitmap> and dispatches through the
                // shared handler helper using thisPtr.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::Microsoft.Graphics.Canvas.CanvasBitmap, global::System.IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Microsoft.Graphics.Canvas.CanvasBitmap>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (Exception __exception__)
            {
                // Keeps the exception on the managed side, records its details and returns the
                // mapped HRESULT instead.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Success path: S_OK.
            return 0;
        }
        
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedGlyphOrientation_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of range/glyph-orientation pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // Registers First for KeyValuePair<CanvasCharacterRange,
            // CanvasAnalyzedGlyphOrientation> sequences.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_String__String_
    {
        /// <summary>
        /// Forces the enumerable registration for sequences of string/string pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // Registers First for KeyValuePair<string, string> sequences.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.String>, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterable_1_Microsoft_Graphics_Canvas_Text_CanvasFontFace
    {
        /// <summary>
        /// Forces the enumerable registration for CanvasFontFace sequences.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // CanvasFontFace is a reference type, so each element crosses as an IntPtr.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace, global::System.IntPtr>.InitRcwHelper(&First);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedScript
    {
        /// <summary>
        /// Ensures the range/script pair accessors are registered before use.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // CanvasAnalyzedScript is passed as its own native form, alongside the unchanged
            // CanvasCharacterRange key.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }
        private static bool Initialized { get; } = Init();
    };

    static partial class Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasScaledFont
    {
        /// <summary>
        /// Ensures the range/scaled-font pair accessors are registered before use.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe global::System.Boolean Init()
        {
            // The value's native form is IntPtr because CanvasScaledFont is a reference type,
            // while the key struct is used unchanged.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont, global::System.IntPtr>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }
        private static bool Initialized { get; } = Init();
    };

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Graphics_Effects_IGraphicsEffectSource
    {
        /// <summary>
        /// Forces the iterator registration for IGraphicsEffectSource elements.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        /// <summary>
        /// Iterator classes register two pointers: get_Current for single-item reads and GetMany
        /// for batched reads.
        /// </summary>
        private static unsafe bool Init()
        {
            // The pointer order must match the helper's parameters: get_Current first, then
            // GetMany.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::Windows.Graphics.Effects.IGraphicsEffectSource, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    };

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasScaledFont_
    {
        /// <summary>
        /// Forces the iterator registration for range/scaled-font pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for iterating KeyValuePair<CanvasCharacterRange,
            // CanvasScaledFont>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedScript_
    {
        /// <summary>
        /// Forces the iterator registration for range/script pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for KeyValuePair<CanvasCharacterRange,
            // CanvasAnalyzedScript>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedBidi_
    {
        /// <summary>
        /// Forces the iterator registration for range/bidi pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for KeyValuePair<CanvasCharacterRange,
            // CanvasAnalyzedBidi>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_String__object_
    {
        /// <summary>
        /// Forces the iterator registration for string/object pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for KeyValuePair<string, object>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Object>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasNumberSubstitution_
    {
        /// <summary>
        /// Forces the iterator registration for range/number-substitution pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for KeyValuePair<CanvasCharacterRange,
            // CanvasNumberSubstitution>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_String__String_
    {
        /// <summary>
        /// Forces the iterator registration for string/string pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for KeyValuePair<string, string>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.String>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Microsoft_Graphics_Canvas_Text_CanvasFontFace
    {
        /// <summary>
        /// Forces the iterator registration for CanvasFontFace elements.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for CanvasFontFace, with IntPtr as each element's
            // native form.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.Graphics.Canvas.Text.CanvasFontFace, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_Microsoft_Graphics_Canvas_Text_CanvasCharacterRange__Microsoft_Graphics_Canvas_Text_CanvasAnalyzedGlyphOrientation_
    {
        /// <summary>
        /// Forces the iterator registration for range/glyph-orientation pairs.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Supplies get_Current and GetMany for KeyValuePair<CanvasCharacterRange,
            // CanvasAnalyzedGlyphOrientation>.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation>, global::System.IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IKeyValuePair_2_String__String
    {
        /// <summary>
        /// Ensures the string/string pair accessors are registered before use.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;

        private static unsafe bool Init()
        {
            // Both key and value are strings, so each is paired with IntPtr as its native form.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<global::System.String, global::System.IntPtr, global::System.String, global::System.IntPtr>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }

    static partial class Windows_Foundation_Collections_IKeyValuePair_2_String__object
    {
        /// <summary>
        /// Ensures the string/object pair accessors are registered before use.
        /// </summary>
        public static bool EnsureInitialized() => Initialized;
        /// <summary>
        /// Init always returns true; only an exception from the helper would stop initialization.
        /// </summary>
        private static unsafe bool Init()
        {
            // The string key and the object value both cross as IntPtr.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<global::System.String, global::System.IntPtr, global::System.Object, global::System.IntPtr>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }
        private static bool Initialized { get; } = Init();
    }
}

namespace Microsoft.Graphics.Canvas
{
    /// <summary>
    /// The numbers behind each member are what cross the native boundary, so changing a value
    /// silently changes its meaning to native code. default(CanvasAlphaMode) is 0, which is
    /// Premultiplied.
    /// </summary>
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasAlphaMode>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasAlphaMode
    {
        Premultiplied = 0,
        Straight = 1,
        Ignore = 2,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasAntialiasing>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasAntialiasing
    {
        /// <summary>
        /// Zero makes Antialiased the default for an unset CanvasAntialiasing.
        /// </summary>
        Antialiased = 0,
        Aliased = 1,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasBitmapFileFormat>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasBitmapFileFormat
    {
        /// <summary>
        /// Auto is 0, so an unset CanvasBitmapFileFormat means Auto; the other formats take 1
        /// through 6.
        /// </summary>
        Auto = 0,
        Bmp = 1,
        Png = 2,
        Jpeg = 3,
        Tiff = 4,
        Gif = 5,
        JpegXR = 6,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasBlend>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasBlend
    {
        /// <summary>
        /// These values are specific to CanvasBlend. Casting CanvasBlend.Copy (1) to
        /// CanvasComposite yields DestinationOver, not Copy, because CanvasComposite.Copy is 10.
        /// </summary>
        SourceOver = 0,
        Copy = 1,
        Min = 2,
        Add = 3,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasBufferPrecision>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasBufferPrecision
    {
        /// <summary>
        /// The precisions run from 0 to 4 with no gaps, and the 8-bit normalized format is the zero
        /// default.
        /// </summary>
        Precision8UIntNormalized = 0,
        Precision8UIntNormalizedSrgb = 1,
        Precision16UIntNormalized = 2,
        Precision16Float = 3,
        Precision32Float = 4,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasColorSpace>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasColorSpace
    {
        /// <summary>
        /// Custom is 0, so default(CanvasColorSpace) is Custom rather than Srgb.
        /// </summary>
        Custom = 0,
        Srgb = 1,
        ScRgb = 2,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasComposite>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasComposite
    {
        /// <summary>
        /// These thirteen members run from 0 through 12 with no gaps. Only SourceOver shares its
        /// number with the CanvasBlend member of the same name.
        /// </summary>
        SourceOver = 0,
        DestinationOver = 1,
        SourceIn = 2,
        DestinationIn = 3,
        SourceOut = 4,
        DestinationOut = 5,
        SourceAtop = 6,
        DestinationAtop = 7,
        Xor = 8,
        Add = 9,
        Copy = 10,
        BoundedCopy = 11,
        MaskInvert = 12,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasDebugLevel>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasDebugLevel
    {
        /// <summary>
        /// None is 0, so an unset debug level is None; the other levels rise from 1 to 3.
        /// </summary>
        None = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasDpiRounding>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasDpiRounding
    {
        /// <summary>
        /// Floor is 0 and therefore the default rounding.
        /// </summary>
        Floor = 0,
        Round = 1,
        Ceiling = 2,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasEdgeBehavior>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasEdgeBehavior
    {
        /// <summary>
        /// Clamp is 0 and therefore the default edge behavior.
        /// </summary>
        Clamp = 0,
        Wrap = 1,
        Mirror = 2,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasImageInterpolation>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasImageInterpolation
    {
        /// <summary>
        /// NearestNeighbor is 0, so an unset interpolation picks it; the values increase to
        /// HighQualityCubic at 5.
        /// </summary>
        NearestNeighbor = 0,
        Linear = 1,
        Cubic = 2,
        MultiSampleLinear = 3,
        Anisotropic = 4,
        HighQualityCubic = 5,
    }

    /// <summary>
    /// This is a uint-backed flags enum, so members combine bitwise: InitializeFromBackground |
    /// IgnoreAlpha is 3.
    /// </summary>
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasLayerOptions>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [Flags]
    public enum CanvasLayerOptions : uint
    {
        /// <summary>
        /// None (0) means no option bits are set, and it is the default value.
        /// </summary>
        None = 0u,
        InitializeFromBackground = 1u,
        IgnoreAlpha = 2u,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasSpriteFlip>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [Flags]
    public enum CanvasSpriteFlip : uint
    {
        /// <summary>
        /// Flags values are bit masks: Horizontal is 1 and Vertical is 2.
        /// </summary>
        None = 0u,
        Horizontal = 1u,
        Vertical = 2u,
        /// <summary>
        /// Both equals Horizontal | Vertical (1 | 2 = 3), so testing HasFlag(Horizontal) on Both is
        /// true.
        /// </summary>
        Both = 3u,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasSpriteOptions>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [Flags]
    public enum CanvasSpriteOptions : uint
    {
        /// <summary>
        /// ClampToSourceRect is the only option bit; None (0) is the default.
        /// </summary>
        None = 0u,
        ClampToSourceRect = 1u,
    }

    [global::WinRT.WinRTExposedType(typeof(global::WinRT.EnumTypeDetails<CanvasSpriteSortMode>))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public enum CanvasSpriteSortMode
    {
        /// <summary>
        /// None is 0, so sprites are unsorted unless Bitmap (1) is chosen.
        /// </summary>
        None = 0,
        Bitmap = 1,
    }
}
#pragma warning restore
