/*
 * Carries the four-byte Win32 truth value as its raw int so native results pass through unchanged,
 * and reads as true for any value other than zero.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The Win32 BOOL: a 32-bit integer where zero is false and any other value true.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct BOOL : IEquatable<BOOL>
{
    public readonly int Value;

    public BOOL(int value) => this.Value = value;

    /// <summary>
    /// true is stored as 1 and false as 0.
    /// </summary>
    public BOOL(bool value) => this.Value = value ? 1 : 0;

    public static implicit operator int(BOOL value) => value.Value;

    public static explicit operator BOOL(int value) => new BOOL(value);

    /// <summary>
    /// new BOOL(-1) converts to true, just as new BOOL(1) does.
    /// </summary>
    public static implicit operator bool(BOOL value) => value.Value != 0;

    public static implicit operator BOOL(bool value) => new BOOL(value);

    /// <summary>
    /// Equality compares raw ints, so BOOL(1) and BOOL(2) are unequal although both convert to
    /// true.
    /// </summary>
    public static bool operator ==(BOOL left, BOOL right) => left.Value == right.Value;

    public static bool operator !=(BOOL left, BOOL right) => !(left == right);

    public bool Equals(BOOL other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is BOOL other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// A BOOL made from true prints as 0x1.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
