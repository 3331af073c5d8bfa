/*
 * Carries the signed pointer-sized message parameter, converting to and from nint implicitly in
 * both directions so raw values pass freely. Equality and hashing use the raw value.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The signed pointer-sized message parameter.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct LPARAM : IEquatable<LPARAM>
{
    public readonly nint Value;

    public LPARAM(nint value) => this.Value = value;

    public static implicit operator nint(LPARAM value) => value.Value;

    /// <summary>
    /// Because this is implicit, any nint, such as a pointer cast to nint, becomes an LPARAM
    /// without a cast.
    /// </summary>
    public static implicit operator LPARAM(nint value) => new LPARAM(value);

    public static bool operator ==(LPARAM left, LPARAM right) => left.Value == right.Value;

    public static bool operator !=(LPARAM left, LPARAM right) => !(left == right);

    public bool Equals(LPARAM other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is LPARAM other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Prints in hex; on 64-bit, -1 prints as 0xffffffffffffffff.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
