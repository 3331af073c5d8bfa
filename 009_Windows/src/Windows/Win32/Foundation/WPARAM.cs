using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>The unsigned pointer-sized message parameter.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct WPARAM : IEquatable<WPARAM>
{
    /// <summary>
    /// Unsigned, unlike LPARAM; a negative nint needs an explicit cast that keeps its bits.
    /// </summary>
    public readonly nuint Value;

    public WPARAM(nuint value) => this.Value = value;

    public static implicit operator nuint(WPARAM value) => value.Value;

    /// <summary>
    /// Implicit both ways, so a plain nuint passes as a WPARAM without a cast.
    /// </summary>
    public static implicit operator WPARAM(nuint value) => new WPARAM(value);

    public static bool operator ==(WPARAM left, WPARAM right) => left.Value == right.Value;

    public static bool operator !=(WPARAM left, WPARAM right) => !(left == right);

    public bool Equals(WPARAM other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is WPARAM other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Unpadded lowercase hex, e.g. one prints as 0x1.
    /// </summary>
    public override string ToString() => $"0x{this.Value:x}";
}
