using System;
using System.Diagnostics;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to a device context.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HDC : IEquatable<HDC>
{
    /// <summary>
    /// Stores the handle value only; this struct never releases or deletes the device context.
    /// </summary>
    public readonly void* Value;

    public HDC(void* value) => this.Value = value;

    public HDC(nint value)
        : this((void*)value)
    {
    }

    public static HDC Null => default;

    /// <summary>
    /// Zero is the only null value; default(HDC) and Null both report it.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HDC value) => value.Value;

    public static explicit operator HDC(void* value) => new HDC(value);

    public static bool operator ==(HDC left, HDC right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HDC left, HDC right) => !(left == right);

    public bool Equals(HDC other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HDC other && this.Equals(other);

    /// <summary>
    /// In a 64-bit process only the low 32 bits are hashed, which still agrees with Equals.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HDC value) => (nint)value.Value;

    public static explicit operator HDC(nint value) => new HDC((void*)value);

    /// <summary>
    /// Casts the unsigned value straight to a pointer, keeping values that have the high bit set.
    /// </summary>
    public static explicit operator HDC(nuint value) => new HDC((void*)value);
}
