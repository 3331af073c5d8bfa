using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Character buffers that 012's Devices.Display structs name in their own namespace (CsWin32 emits
// them per namespace); same shape as Windows.Win32.__char_N.
namespace Windows.Win32.Devices.Display;

/// <summary>A buffer of 32 UTF-16 characters inside a Win32 struct; the text ends at the first null character.</summary>
[InlineArray(SpanLength)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
internal partial struct __char_32
{
    private const int SpanLength = 32;

    public char _0;

    public readonly int Length => SpanLength;

    [UnscopedRef]
    public Span<char> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [UnscopedRef]
    public readonly ReadOnlySpan<char> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    /// <summary>The characters before the first null, or all 32 when there is none.</summary>
    public readonly override string ToString()
    {
        ReadOnlySpan<char> chars = this.AsReadOnlySpan();
        int end = chars.IndexOf('\0');
        return (end < 0 ? chars : chars.Slice(0, end)).ToString();
    }

    public readonly bool Equals(string value) => this.ToString() == value;

    /// <summary>Copies value in and fills the rest with nulls; throws when value is longer than 32.</summary>
    public static implicit operator __char_32(string? value) => value.AsSpan();

    public static implicit operator __char_32(ReadOnlySpan<char> value)
    {
        __char_32 result = default;
        value.CopyTo(result.AsSpan());
        return result;
    }
}

/// <summary>A buffer of 64 UTF-16 characters inside a Win32 struct; the text ends at the first null character.</summary>
[InlineArray(SpanLength)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
internal partial struct __char_64
{
    private const int SpanLength = 64;

    public char _0;

    public readonly int Length => SpanLength;

    [UnscopedRef]
    public Span<char> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [UnscopedRef]
    public readonly ReadOnlySpan<char> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    /// <summary>The characters before the first null, or all 64 when there is none.</summary>
    public readonly override string ToString()
    {
        ReadOnlySpan<char> chars = this.AsReadOnlySpan();
        int end = chars.IndexOf('\0');
        return (end < 0 ? chars : chars.Slice(0, end)).ToString();
    }

    public readonly bool Equals(string value) => this.ToString() == value;

    /// <summary>Copies value in and fills the rest with nulls; throws when value is longer than 64.</summary>
    public static implicit operator __char_64(string? value) => value.AsSpan();

    public static implicit operator __char_64(ReadOnlySpan<char> value)
    {
        __char_64 result = default;
        value.CopyTo(result.AsSpan());
        return result;
    }
}

/// <summary>A buffer of 128 UTF-16 characters inside a Win32 struct; the text ends at the first null character.</summary>
[InlineArray(SpanLength)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
internal partial struct __char_128
{
    private const int SpanLength = 128;

    public char _0;

    public readonly int Length => SpanLength;

    [UnscopedRef]
    public Span<char> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [UnscopedRef]
    public readonly ReadOnlySpan<char> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    /// <summary>The characters before the first null, or all 128 when there is none.</summary>
    public readonly override string ToString()
    {
        ReadOnlySpan<char> chars = this.AsReadOnlySpan();
        int end = chars.IndexOf('\0');
        return (end < 0 ? chars : chars.Slice(0, end)).ToString();
    }

    public readonly bool Equals(string value) => this.ToString() == value;

    /// <summary>Copies value in and fills the rest with nulls; throws when value is longer than 128.</summary>
    public static implicit operator __char_128(string? value) => value.AsSpan();

    public static implicit operator __char_128(ReadOnlySpan<char> value)
    {
        __char_128 result = default;
        value.CopyTo(result.AsSpan());
        return result;
    }
}

