using System;
using System.Diagnostics;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to a bitmap.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HBITMAP : IEquatable<HBITMAP>
{
    /// <summary>
    /// Stores the handle value only; this struct never deletes the bitmap.
    /// </summary>
    public readonly void* Value;

    public HBITMAP(void* value) => this.Value = value;

    public HBITMAP(nint value)
        : this((void*)value)
    {
    }

    public static HBITMAP Null => default;

    /// <summary>
    /// Zero is the only null value; default(HBITMAP) and Null both report it.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HBITMAP value) => value.Value;

    public static explicit operator HBITMAP(void* value) => new HBITMAP(value);

    public static bool operator ==(HBITMAP left, HBITMAP right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HBITMAP left, HBITMAP right) => !(left == right);

    public bool Equals(HBITMAP other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HBITMAP other && this.Equals(other);

    /// <summary>
    /// In a 64-bit process only the low 32 bits are hashed, which still agrees with Equals.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HBITMAP value) => (nint)value.Value;

    public static explicit operator HBITMAP(nint value) => new HBITMAP((void*)value);

    /// <summary>
    /// Casts the unsigned value straight to a pointer, keeping values that have the high bit set.
    /// </summary>
    public static explicit operator HBITMAP(nuint value) => new HBITMAP((void*)value);

    /// <summary>
    /// Implicit, so a bitmap passes wherever an HGDIOBJ is expected; no conversion back is
    /// declared.
    /// </summary>
    public static implicit operator HGDIOBJ(HBITMAP value) => new HGDIOBJ(value.Value);
}
