/*
 * Holds a color as its raw uint, with no accessors for the channels, converting implicitly to uint
 * and explicitly from it.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The Win32 COLORREF: a color as 0x00BBGGRR.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct COLORREF : IEquatable<COLORREF>
{
    public readonly uint Value;

    public COLORREF(uint value) => this.Value = value;

    public static implicit operator uint(COLORREF value) => value.Value;

    /// <summary>
    /// The cast takes the value as it stands, so callers must already have it in the 0x00BBGGRR
    /// order.
    /// </summary>
    public static explicit operator COLORREF(uint value) => new COLORREF(value);

    public static bool operator ==(COLORREF left, COLORREF right) => left.Value == right.Value;

    public static bool operator !=(COLORREF left, COLORREF right) => !(left == right);

    public bool Equals(COLORREF other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is COLORREF other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Pure red, 0x000000FF, prints as 0xff, since leading zeros are dropped.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
