/*
 * Holds 14 CHAR values inline as consecutive fields _0 to _13, exposed as a 14-element span
 * starting at _0. The conversion from ReadOnlySpan<CHAR> copies the input to the front, throwing
 * ArgumentException if it is longer than 14, and zeroes the remaining slots.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>Represents a buffer sized to contain 14 of a particular type for use when interacting with the Win32 API</summary>
public struct __CHAR_14
{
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

    private const int SpanLength = 14;

    public readonly int Length => SpanLength;

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<CHAR> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public readonly ReadOnlySpan<CHAR> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    public static implicit operator __CHAR_14(ReadOnlySpan<CHAR> value)
    {
        __CHAR_14 b;
        global::System.Runtime.CompilerServices.Unsafe.SkipInit(out b);
        value.CopyTo(b.AsSpan());
        int length = value.Length;
        Span<CHAR> span = b.AsSpan();
        // For a 3-element input this clears Slice(3, 11), indices 3 to 13, which SkipInit left
        // unset.
        span.Slice(length, SpanLength - length).Clear();
        return b;
    }
}
