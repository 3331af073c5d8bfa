using System;
using System.Diagnostics;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to a display monitor.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HMONITOR : IEquatable<HMONITOR>
{
    /// <summary>
    /// Stores the handle value only; nothing in this struct frees a monitor handle.
    /// </summary>
    public readonly void* Value;

    public HMONITOR(void* value) => this.Value = value;

    public HMONITOR(nint value)
        : this((void*)value)
    {
    }

    public static HMONITOR Null => default;

    /// <summary>
    /// Zero is the only null value; default(HMONITOR) and Null both report it.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HMONITOR value) => value.Value;

    public static explicit operator HMONITOR(void* value) => new HMONITOR(value);

    public static bool operator ==(HMONITOR left, HMONITOR right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HMONITOR left, HMONITOR right) => !(left == right);

    public bool Equals(HMONITOR other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HMONITOR other && this.Equals(other);

    /// <summary>
    /// In a 64-bit process only the low 32 bits are hashed, which still agrees with Equals.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    /// <summary>
    /// Unpadded lowercase hex of the unsigned value, e.g. 0x10001.
    /// </summary>
    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HMONITOR value) => (nint)value.Value;

    public static explicit operator HMONITOR(nint value) => new HMONITOR((void*)value);

    /// <summary>
    /// Casts the unsigned value straight to a pointer, keeping values that have the high bit set.
    /// </summary>
    public static explicit operator HMONITOR(nuint value) => new HMONITOR((void*)value);
}
