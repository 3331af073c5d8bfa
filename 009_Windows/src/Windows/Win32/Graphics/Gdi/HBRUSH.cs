using System;
using System.Diagnostics;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to a brush.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HBRUSH : IEquatable<HBRUSH>
{
    /// <summary>
    /// Stores the handle value only; this struct never deletes the brush.
    /// </summary>
    public readonly void* Value;

    public HBRUSH(void* value) => this.Value = value;

    public HBRUSH(nint value)
        : this((void*)value)
    {
    }

    public static HBRUSH Null => default;

    /// <summary>
    /// Zero is the only null value; default(HBRUSH) and Null both report it.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HBRUSH value) => value.Value;

    public static explicit operator HBRUSH(void* value) => new HBRUSH(value);

    public static bool operator ==(HBRUSH left, HBRUSH right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HBRUSH left, HBRUSH right) => !(left == right);

    public bool Equals(HBRUSH other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HBRUSH other && this.Equals(other);

    /// <summary>
    /// In a 64-bit process only the low 32 bits are hashed, which still agrees with Equals.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HBRUSH value) => (nint)value.Value;

    public static explicit operator HBRUSH(nint value) => new HBRUSH((void*)value);

    /// <summary>
    /// Casts the unsigned value straight to a pointer, keeping values that have the high bit set.
    /// </summary>
    public static explicit operator HBRUSH(nuint value) => new HBRUSH((void*)value);

    /// <summary>
    /// Implicit, so a brush passes wherever an HGDIOBJ is expected; no conversion back is declared.
    /// </summary>
    public static implicit operator HGDIOBJ(HBRUSH value) => new HGDIOBJ(value.Value);
}
