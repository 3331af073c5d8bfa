/*
 * Carries the pointer-sized value a window procedure returns, converting to and from nint
 * implicitly in both directions. Equality and hashing use that raw value.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The result a window procedure returns for a message.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct LRESULT : IEquatable<LRESULT>
{
    public readonly nint Value;

    public LRESULT(nint value) => this.Value = value;

    public static implicit operator nint(LRESULT value) => value.Value;

    /// <summary>
    /// Because this is implicit, a window procedure can return a plain nint such as 0 directly.
    /// </summary>
    public static implicit operator LRESULT(nint value) => new LRESULT(value);

    public static bool operator ==(LRESULT left, LRESULT right) => left.Value == right.Value;

    public static bool operator !=(LRESULT left, LRESULT right) => !(left == right);

    public bool Equals(LRESULT other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is LRESULT other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Prints in hex without padding; zero prints as 0x0.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
