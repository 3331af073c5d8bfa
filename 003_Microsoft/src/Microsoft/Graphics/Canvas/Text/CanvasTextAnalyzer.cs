/*
 * Wraps a native Windows Runtime text analyzer so managed code can build one from a string and a
 * text direction, then read per-range fonts, bidi levels, breakpoints, number substitutions,
 * scripts and glyph orientations, and shape and justify glyphs. Each public constructor gets a
 * factory from a static cached activation-factory reference and calls one factory method for a raw
 * native pointer. It wraps that pointer into _inner, releases the raw pointer, and then registers
 * this wrapper for the native pointer. Every analysis method passes _inner to a static ABI helper,
 * so all calls on one instance query the same native object and the text it was created with.
 * Equality and hashing compare native pointers, and Dispose reaches the native object through a
 * separately cached IDisposable reference.
 */
using System.Numerics;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WinRT;
namespace Microsoft.Graphics.Canvas.Text
{
#pragma warning disable 0169 // The field 'fieldName' is never used
#pragma warning disable 0649 // Field 'fieldName' is never assigned to, and will always have its default value
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer))]
    [global::ABI.Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzerRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzer))]
    public sealed partial class CanvasTextAnalyzer :
        global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>
    {
        /// <summary>
        /// The WinRT object owned by this wrapper.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Raw native pointer used for registration, equality and hashing; it reads _inner directly
        /// when set and otherwise goes through the IWinRTObject.NativeObject member.
        /// </summary>
        private nint ThisPtr
        {
            get
            {
                if (this._inner is not null)
                {
                    return this._inner.ThisPtr;
                }
                return ((global::WinRT.IWinRTObject)(this)).NativeObject.ThisPtr;
            }
        }
        /// <summary>
        /// Holds the IDisposable view of the native object; it stays null until Dispose first asks
        /// for it, and volatile makes a value published by one thread visible to others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // The null comparand means the new reference is stored only if the field is still
            // empty, so when two threads race, each builds a reference but both return the one
            // that was stored first.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        /// <summary>
        /// Returns the cached IDisposable reference, building it on first use.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();


/// <summary>
/// _inner was already obtained for the analyzer interface's IID, so it serves directly as the
/// analyzer interface reference with no extra query.
/// </summary>
private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer => _inner;
/// <summary>
/// Static, so one factory reference is shared by every instance created in the same context.
/// </summary>
private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory;
private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory
{
    get
    {
        var __target = ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory;
        // A cached factory is reused only when it belongs to the current context; otherwise a new
        // one is fetched below and overwrites the shared field.
        if (__target != null && __target.IsInCurrentContext)
        {
            return __target;
        }
        // Looks up the activation factory by runtime class name and factory interface IID, then
        // caches it in the same expression.
        return ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer", ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerFactoryMethods.IID);
    }
}
/// <summary>
/// Creates an analyzer over the whole string with only a text direction; the other constructors
/// follow the same wrap, release and register sequence.
/// </summary>
public CanvasTextAnalyzer(string text, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection)
    {
        // The factory call returns a raw pointer that this constructor must release once it has
        // wrapped it.
        nint __instance = _ICanvasTextAnalyzerFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory, text, textDirection);
        try
        {
            // Wraps the raw pointer as an analyzer interface reference; every later call on this
            // instance goes through it.
            _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.IID, false);
        }
        finally
        {
            // Runs even if wrapping throws, so the raw pointer from the factory is released on
            // both the success and the failure path.
            global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
        }
        // Must come after _inner is assigned, because ThisPtr reads _inner to find the pointer to
        // register.
        global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
        // Finishes wrapper setup on the stored reference, after registration.
        global::WinRT.ComWrappersHelper.Init(_inner, false);
    }
    /// <summary>
    /// Same creation sequence as the simplest constructor, but also passes number substitution,
    /// vertical glyph orientation and a bidi level to the factory.
    /// </summary>
    public CanvasTextAnalyzer(string text, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection, global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution numberSubstitution, global::Microsoft.Graphics.Canvas.Text.CanvasVerticalGlyphOrientation verticalGlyphOrientation, uint bidiLevel)
        {
            nint __instance = _ICanvasTextAnalyzerFactoryMethods.CreateWithNumberSubstitutionAndVerticalGlyphOrientationAndBidiLevel(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory, text, textDirection, numberSubstitution, verticalGlyphOrientation, bidiLevel);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Same creation sequence, with an options object passed to the factory in place of the
        /// individual settings.
        /// </summary>
        public CanvasTextAnalyzer(string text, global::Microsoft.Graphics.Canvas.Text.CanvasTextDirection textDirection, global::Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerOptions options)
            {
                nint __instance = _ICanvasTextAnalyzerFactoryMethods.CreateWithOptions(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzerFactory, text, textDirection, options);
                try
                {
                    _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.IID, false);
                }
                finally
                {
                    global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
                }
                global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
                global::WinRT.ComWrappersHelper.Init(_inner, false);
            }

        /// <summary>
        /// Turns a native pointer into a wrapper; a zero pointer gives null instead of a wrapper.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            else
            {
                // Non-zero pointers are handed to the inspectable marshaler, which produces the
                // managed wrapper for that pointer.
                return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer>.FromAbi(thisPtr);
            }
        }

        /// <summary>
        /// Wraps an existing object reference by querying it for the analyzer interface; unlike the
        /// public constructors, it does no registration and no Init call.
        /// </summary>
        internal CanvasTextAnalyzer(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.IID);
        }
        /// <summary>
        /// Compares native pointers, with a null operand treated as a zero pointer. Two distinct
        /// wrappers over the same native object are equal, and two nulls are equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer x, global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer x, global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer y) => !(x == y);
        /// <summary>
        /// Delegates to the operator, so a null argument is equal only when this instance's pointer
        /// is zero.
        /// </summary>
        public bool Equals(global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer other) => this == other;
        /// <summary>
        /// Anything that isn't a CanvasTextAnalyzer, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is global::Microsoft.Graphics.Canvas.Text.CanvasTextAnalyzer that && this == that;
        /// <summary>
        /// Hashes the same pointer the equality operator compares, so equal wrappers give equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the interop layer that this wrapper exposes its native object through
        /// NativeObject.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Per-instance cache of interface references keyed by managed type, created only when
        /// first needed.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same publish-once pattern as the IDisposable reference: losing racers discard their
            // dictionary and return the stored one.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Per-instance store for extra per-type data the interop layer attaches, created lazily
        /// like the query cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Splits the text into character ranges and pairs each with the scaled font chosen for it
        /// under the given format.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>> GetFonts(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat textFormat)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetFonts(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, textFormat);
}
/// <summary>
/// Same as the single-argument overload, but passes an explicit font set along with the format.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasScaledFont>> GetFonts(global::Microsoft.Graphics.Canvas.Text.CanvasTextFormat textFormat, global::Microsoft.Graphics.Canvas.Text.CanvasFontSet fontSet)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetFonts(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, textFormat, fontSet);
}
/// <summary>
/// Returns the text's character ranges, each paired with its bidi analysis result.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi>> GetBidi()
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetBidi(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer);
}
/// <summary>
/// Same bidi analysis, with a locale string passed through to the native call.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi>> GetBidi(string locale)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetBidi(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, locale);
}
/// <summary>
/// Returns one breakpoint entry per element the native analyzer reports, as an array rather than a
/// range list.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint[] GetBreakpoints()
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetBreakpoints(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer);
}
public global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBreakpoint[] GetBreakpoints(string locale)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetBreakpoints(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, locale);
}
/// <summary>
/// Returns the number substitution that applies to each character range.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution>> GetNumberSubstitutions()
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetNumberSubstitutions(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer);
}
/// <summary>
/// Returns each character range paired with its analyzed script; those script values are what
/// GetScriptProperties, GetGlyphs and the justification methods take.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript>> GetScript()
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetScript(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer);
}
/// <summary>
/// Same script analysis, with a locale string passed through.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript>> GetScript(string locale)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetScript(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, locale);
}
/// <summary>
/// Returns each character range paired with its analyzed glyph orientation.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation>> GetGlyphOrientations()
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetGlyphOrientations(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer);
}
/// <summary>
/// Same glyph orientation analysis, with a locale string passed through.
/// </summary>
public global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation>> GetGlyphOrientations(string locale)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetGlyphOrientations(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, locale);
}
/// <summary>
/// Looks up properties for a script value, such as one taken from GetScript.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasScriptProperties GetScriptProperties(global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript analyzedScript)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetScriptProperties(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, analyzedScript);
}
/// <summary>
/// Shapes one character range into glyphs for the given font face, size, orientation, direction and
/// script.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] GetGlyphs(global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange characterRange, global::Microsoft.Graphics.Canvas.Text.CanvasFontFace fontFace, float fontSize, bool isSideways, bool isRightToLeft, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript script)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetGlyphs(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, characterRange, fontFace, fontSize, isSideways, isRightToLeft, script);
}
/// <summary>
/// Fuller shaping overload that also takes a locale, a number substitution and typography per
/// range. Its cluster map indices and shaping results are the inputs that
/// GetJustificationOpportunities and AddGlyphsAfterJustification take, so it must run before them.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] GetGlyphs(global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange characterRange, global::Microsoft.Graphics.Canvas.Text.CanvasFontFace fontFace, float fontSize, bool isSideways, bool isRightToLeft, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript script, string locale, global::Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution numberSubstitution, global::System.Collections.Generic.IReadOnlyList<global::System.Collections.Generic.KeyValuePair<global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange, global::Microsoft.Graphics.Canvas.Text.CanvasTypography>> typographyRanges, out int[] clusterMapIndicesElements, out bool[] isShapedAloneGlyphsElements, out global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping[] glyphShapingResultsElements)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetGlyphs(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, characterRange, fontFace, fontSize, isSideways, isRightToLeft, script, locale, numberSubstitution, typographyRanges, out clusterMapIndicesElements, out isShapedAloneGlyphsElements, out glyphShapingResultsElements);
}
/// <summary>
/// Takes the cluster map and shaping results from the shaping overload with out parameters, for the
/// same range, font, size and script, and returns the justification opportunities.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity[] GetJustificationOpportunities(global::Microsoft.Graphics.Canvas.Text.CanvasCharacterRange characterRange, global::Microsoft.Graphics.Canvas.Text.CanvasFontFace fontFace, float fontSize, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript script, int[] clusterMapIndicesElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping[] glyphShapingResultsElements)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.GetJustificationOpportunities(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, characterRange, fontFace, fontSize, script, clusterMapIndicesElements, glyphShapingResultsElements);
}
/// <summary>
/// Spreads glyphs to the given line width using the opportunities from
/// GetJustificationOpportunities, and returns a new glyph array.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] ApplyJustificationOpportunities(float lineWidth, global::Microsoft.Graphics.Canvas.Text.CanvasJustificationOpportunity[] justificationOpportunitiesElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] sourceGlyphsElements)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.ApplyJustificationOpportunities(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, lineWidth, justificationOpportunitiesElements, sourceGlyphsElements);
}
/// <summary>
/// Takes the glyphs both before and after justification, in that order, together with the shaping
/// data, and returns the glyph array with glyphs added after justification.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] AddGlyphsAfterJustification(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace fontFace, float fontSize, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript script, int[] clusterMapIndicesElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] originalGlyphsElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] justifiedGlyphsElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping[] glyphShapingResultsElements)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.AddGlyphsAfterJustification(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, fontFace, fontSize, script, clusterMapIndicesElements, originalGlyphsElements, justifiedGlyphsElements, glyphShapingResultsElements);
}
/// <summary>
/// Same as the previous overload, but also returns cluster map indices for the resulting glyphs
/// through an out parameter.
/// </summary>
public global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] AddGlyphsAfterJustification(global::Microsoft.Graphics.Canvas.Text.CanvasFontFace fontFace, float fontSize, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript script, int[] clusterMapIndicesElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] originalGlyphsElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyph[] justifiedGlyphsElements, global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping[] glyphShapingResultsElements, out int[] outputClusterMapIndicesElements)
{
    return global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasTextAnalyzerMethods.AddGlyphsAfterJustification(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasTextAnalyzer, fontFace, fontSize, script, clusterMapIndicesElements, originalGlyphsElements, justifiedGlyphsElements, glyphShapingResultsElements, out outputClusterMapIndicesElements);
}
        /// <summary>
        /// Builds the IDisposable reference on first use and calls Dispose on the native object
        /// through it.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Returns false for every IID, so no interface is treated as overridable in the lookup
        /// below.
        /// </summary>
        bool IsOverridableInterface(in Guid iid)
        {
            return false;
        }
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left for the runtime's default handling instead of being answered
            // here.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
                return CustomQueryInterfaceResult.NotHandled;
            // TryAs returns an HRESULT; any non-negative value means the native object supports
            // the IID and ppv now holds its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
                return CustomQueryInterfaceResult.Handled;
            // Unsupported IIDs fall through as not handled, with ppv still zero.
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
