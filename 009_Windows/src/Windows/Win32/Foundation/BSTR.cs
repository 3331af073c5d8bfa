using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>A COM string: a pointer to UTF-16 characters that is preceded by their length in bytes.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct BSTR : IEquatable<BSTR>
{
    public readonly char* Value;

    public BSTR(char* value) => this.Value = value;

    public static implicit operator char*(BSTR value) => value.Value;

    public static explicit operator BSTR(char* value) => new BSTR(value);

    public static bool operator ==(BSTR left, BSTR right) => left.Value == right.Value;

    public static bool operator !=(BSTR left, BSTR right) => !(left == right);

    public bool Equals(BSTR other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is BSTR other && this.Equals(other);

    public override int GetHashCode() => unchecked((int)(nint)this.Value);

    /// <summary>The number of characters, read from the byte count stored just before the characters.</summary>
    public int Length => this.Value is null ? 0 : *((int*)this.Value - 1) / sizeof(char);

    public override string? ToString() => this.Value is null ? null : new string(this.Value, 0, this.Length);

    public static implicit operator ReadOnlySpan<char>(BSTR bstr) => bstr.Value is null ? default : new ReadOnlySpan<char>(bstr.Value, bstr.Length);

    public ReadOnlySpan<char> AsSpan() => this;
}
