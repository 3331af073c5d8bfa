/*
 * Holds 6 CHAR values inline as fields _0 to _5, exposed as a 6-element span starting at _0. The
 * conversion from ReadOnlySpan<CHAR> copies the input to the front, throwing ArgumentException if
 * it is longer than 6, and zeroes the remainder.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>Represents a buffer sized to contain 6 of a particular type for use when interacting with the Win32 API</summary>
public struct __CHAR_6
{
    public CHAR _0;
    public CHAR _1;
    public CHAR _2;
    public CHAR _3;
    public CHAR _4;
    public CHAR _5;

    private const int SpanLength = 6;

    public readonly int Length => SpanLength;

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<CHAR> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public readonly ReadOnlySpan<CHAR> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    public static implicit operator __CHAR_6(ReadOnlySpan<CHAR> value)
    {
        __CHAR_6 b;
        global::System.Runtime.CompilerServices.Unsafe.SkipInit(out b);
        value.CopyTo(b.AsSpan());
        int length = value.Length;
        Span<CHAR> span = b.AsSpan();
        // A 2-element input clears Slice(2, 4), indices 2 to 5. An empty input clears all 6.
        span.Slice(length, SpanLength - length).Clear();
        return b;
    }
}
