/*
 * Holds exactly 112 CHAR values inline as consecutive fields, so the buffer lives inside the
 * struct itself rather than in a separate array. AsSpan and AsReadOnlySpan view those fields as
 * one span starting at _0. The implicit conversion from ReadOnlySpan<CHAR> builds a new buffer by
 * copying the input to the front and zeroing every slot after it.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>Represents a buffer sized to contain 112 of a particular type for use when interacting with the Win32 API</summary>
public struct __CHAR_112
{
    /// <summary>
    /// The span methods treat _0 as the start of 112 contiguous elements, so these fields must stay
    /// in this order with nothing between them, or the spans would cover the wrong memory.
    /// </summary>
    public CHAR _0;
    public CHAR _1;
    public CHAR _2;
    public CHAR _3;
    public CHAR _4;
    public CHAR _5;
    public CHAR _6;
    public CHAR _7;
    public CHAR _8;
    public CHAR _9;
    public CHAR _10;
    public CHAR _11;
    public CHAR _12;
    public CHAR _13;
    public CHAR _14;
    public CHAR _15;
    public CHAR _16;
    public CHAR _17;
    public CHAR _18;
    public CHAR _19;
    public CHAR _20;
    public CHAR _21;
    public CHAR _22;
    public CHAR _23;
    public CHAR _24;
    public CHAR _25;
    public CHAR _26;
    public CHAR _27;
    public CHAR _28;
    public CHAR _29;
    public CHAR _30;
    public CHAR _31;
    public CHAR _32;
    public CHAR _33;
    public CHAR _34;
    public CHAR _35;
    public CHAR _36;
    public CHAR _37;
    public CHAR _38;
    public CHAR _39;
    public CHAR _40;
    public CHAR _41;
    public CHAR _42;
    public CHAR _43;
    public CHAR _44;
    public CHAR _45;
    public CHAR _46;
    public CHAR _47;
    public CHAR _48;
    public CHAR _49;
    public CHAR _50;
    public CHAR _51;
    public CHAR _52;
    public CHAR _53;
    public CHAR _54;
    public CHAR _55;
    public CHAR _56;
    public CHAR _57;
    public CHAR _58;
    public CHAR _59;
    public CHAR _60;
    public CHAR _61;
    public CHAR _62;
    public CHAR _63;
    public CHAR _64;
    public CHAR _65;
    public CHAR _66;
    public CHAR _67;
    public CHAR _68;
    public CHAR _69;
    public CHAR _70;
    public CHAR _71;
    public CHAR _72;
    public CHAR _73;
    public CHAR _74;
    public CHAR _75;
    public CHAR _76;
    public CHAR _77;
    public CHAR _78;
    public CHAR _79;
    public CHAR _80;
    public CHAR _81;
    public CHAR _82;
    public CHAR _83;
    public CHAR _84;
    public CHAR _85;
    public CHAR _86;
    public CHAR _87;
    public CHAR _88;
    public CHAR _89;
    public CHAR _90;
    public CHAR _91;
    public CHAR _92;
    public CHAR _93;
    public CHAR _94;
    public CHAR _95;
    public CHAR _96;
    public CHAR _97;
    public CHAR _98;
    public CHAR _99;
    public CHAR _100;
    public CHAR _101;
    public CHAR _102;
    public CHAR _103;
    public CHAR _104;
    public CHAR _105;
    public CHAR _106;
    public CHAR _107;
    public CHAR _108;
    public CHAR _109;
    public CHAR _110;
    public CHAR _111;

    private const int SpanLength = 112;

    public readonly int Length => SpanLength;

    /// <summary>
    /// UnscopedRef lets the returned span point into this struct's own storage, so writes through
    /// it change the fields, and the span is valid only while that struct instance is.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<CHAR> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public readonly ReadOnlySpan<CHAR> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    public static implicit operator __CHAR_112(ReadOnlySpan<CHAR> value)
    {
        __CHAR_112 b;
        // SkipInit leaves b unzeroed, which is why the tail is cleared explicitly below.
        global::System.Runtime.CompilerServices.Unsafe.SkipInit(out b);
        // CopyTo throws ArgumentException when value has more than 112 elements, so oversized
        // input fails instead of being truncated.
        value.CopyTo(b.AsSpan());
        int length = value.Length;
        Span<CHAR> span = b.AsSpan();
        // A 5-element value clears Slice(5, 107), indices 5 to 111. An empty value clears all 112,
        // and a 112-element value gives an empty slice.
        span.Slice(length, SpanLength - length).Clear();
        return b;
    }
}
