using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>A buffer of 256 UTF-16 characters inside a Win32 struct; the text ends at the first null character.</summary>
[InlineArray(SpanLength)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct __char_256
{
    private const int SpanLength = 256;

    public char _0;

    public readonly int Length => SpanLength;

    [UnscopedRef]
    public Span<char> AsSpan() => MemoryMarshal.CreateSpan(ref this._0, SpanLength);

    [UnscopedRef]
    public readonly ReadOnlySpan<char> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in this._0, SpanLength);

    /// <summary>The characters before the first null, or all 256 when there is none.</summary>
    public readonly override string ToString()
    {
        ReadOnlySpan<char> chars = this.AsReadOnlySpan();
        int end = chars.IndexOf('\0');
        return (end < 0 ? chars : chars.Slice(0, end)).ToString();
    }

    public readonly bool Equals(string value) => this.ToString() == value;

    /// <summary>Copies value in and fills the rest with nulls; throws when value is longer than 256.</summary>
    public static implicit operator __char_256(string? value) => value.AsSpan();

    public static implicit operator __char_256(ReadOnlySpan<char> value)
    {
        __char_256 result = default;
        value.CopyTo(result.AsSpan());
        return result;
    }
}
