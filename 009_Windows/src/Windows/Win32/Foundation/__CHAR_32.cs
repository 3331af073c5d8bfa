/*
 * Holds 32 CHAR values inline as consecutive fields, exposed as a 32-element span starting at _0.
 * The conversion from ReadOnlySpan<CHAR> copies the input to the front of an uninitialized buffer,
 * throwing ArgumentException if it is longer than 32, then zeroes the rest.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>Represents a buffer sized to contain 32 of a particular type for use when interacting with the Win32 API</summary>
public struct __CHAR_32
{
    /// <summary>
    /// AsSpan and AsReadOnlySpan read 32 elements onward from _0, so these fields must remain
    /// contiguous and in order.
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

    private const int SpanLength = 32;

    public readonly int Length => SpanLength;

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<CHAR> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public readonly ReadOnlySpan<CHAR> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    public static implicit operator __CHAR_32(ReadOnlySpan<CHAR> value)
    {
        __CHAR_32 b;
        global::System.Runtime.CompilerServices.Unsafe.SkipInit(out b);
        value.CopyTo(b.AsSpan());
        int length = value.Length;
        Span<CHAR> span = b.AsSpan();
        // A 10-element input clears Slice(10, 22), indices 10 to 31. A 32-element input leaves an
        // empty slice.
        span.Slice(length, SpanLength - length).Clear();
        return b;
    }
}
