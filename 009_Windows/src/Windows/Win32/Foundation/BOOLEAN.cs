/*
 * Carries the one-byte Win32 truth value as its raw byte, reading any value other than zero as
 * true; it converts to and from byte and bool.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The one-byte Win32 BOOLEAN: zero is false, any other value true.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct BOOLEAN : IEquatable<BOOLEAN>
{
    public readonly byte Value;

    public BOOLEAN(byte value) => this.Value = value;

    /// <summary>
    /// true is stored as 1 and false as 0, so a value made from a bool never needs more than one
    /// bit.
    /// </summary>
    public BOOLEAN(bool value) => this.Value = value ? (byte)1 : (byte)0;

    public static implicit operator byte(BOOLEAN value) => value.Value;

    public static explicit operator BOOLEAN(byte value) => new BOOLEAN(value);

    /// <summary>
    /// A stored byte of 255 converts to true, just as 1 does.
    /// </summary>
    public static implicit operator bool(BOOLEAN value) => value.Value != 0;

    public static implicit operator BOOLEAN(bool value) => new BOOLEAN(value);

    /// <summary>
    /// Equality compares raw bytes, so BOOLEAN(1) and BOOLEAN(255) are unequal although both
    /// convert to true.
    /// </summary>
    public static bool operator ==(BOOLEAN left, BOOLEAN right) => left.Value == right.Value;

    public static bool operator !=(BOOLEAN left, BOOLEAN right) => !(left == right);

    public bool Equals(BOOLEAN other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is BOOLEAN other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// A BOOLEAN made from true prints as 0x1.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
