using System;
using System.Diagnostics;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to any GDI object.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HGDIOBJ : IEquatable<HGDIOBJ>
{
    /// <summary>
    /// Stores the handle value only; DeleteObjectSafeHandle owns deletion, not this struct.
    /// </summary>
    public readonly void* Value;

    public HGDIOBJ(void* value) => this.Value = value;

    public HGDIOBJ(nint value)
        : this((void*)value)
    {
    }

    public static HGDIOBJ Null => default;

    /// <summary>
    /// Zero is the only null value; default(HGDIOBJ) and Null both report it.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HGDIOBJ value) => value.Value;

    public static explicit operator HGDIOBJ(void* value) => new HGDIOBJ(value);

    public static bool operator ==(HGDIOBJ left, HGDIOBJ right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HGDIOBJ left, HGDIOBJ right) => !(left == right);

    public bool Equals(HGDIOBJ other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HGDIOBJ other && this.Equals(other);

    /// <summary>
    /// In a 64-bit process only the low 32 bits are hashed, which still agrees with Equals.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    /// <summary>
    /// Unpadded lowercase hex of the unsigned value, e.g. 0x1000.
    /// </summary>
    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HGDIOBJ value) => (nint)value.Value;

    public static explicit operator HGDIOBJ(nint value) => new HGDIOBJ((void*)value);

    /// <summary>
    /// Casts the unsigned value straight to a pointer, keeping values that have the high bit set.
    /// </summary>
    public static explicit operator HGDIOBJ(nuint value) => new HGDIOBJ((void*)value);
}
