/*
 * Holds one raw byte of an ANSI string without any encoding, converting only to and from byte and
 * comparing by that byte.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The Win32 CHAR: one byte of an ANSI string.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct CHAR : IEquatable<CHAR>
{
    public readonly byte Value;

    public CHAR(byte value) => this.Value = value;

    public static implicit operator byte(CHAR value) => value.Value;

    /// <summary>
    /// A byte must be cast explicitly to become a CHAR, while the reverse is implicit.
    /// </summary>
    public static explicit operator CHAR(byte value) => new CHAR(value);

    public static bool operator ==(CHAR left, CHAR right) => left.Value == right.Value;

    public static bool operator !=(CHAR left, CHAR right) => !(left == right);

    public bool Equals(CHAR other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is CHAR other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Prints the byte in hex, not as a character: byte 65 prints as 0x41.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
