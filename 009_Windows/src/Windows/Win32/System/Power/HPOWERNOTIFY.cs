namespace Windows.Win32.System.Power;

/// <summary>
/// Wraps the raw handle so it cannot be mixed up with other nint values; the struct holds nothing
/// but that one field.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public readonly struct HPOWERNOTIFY : global::System.IEquatable<HPOWERNOTIFY>
{
    /// <summary>
    /// The only state, so equality, hashing and IsNull all compare this field alone and two
    /// instances wrapping the same handle are interchangeable.
    /// </summary>
    public readonly nint Value;

    /// <summary>Initializes a new instance of the <see cref="HPOWERNOTIFY" /> struct.</summary>
    /// <param name="value">The value to wrap.</param>
    public HPOWERNOTIFY(nint value)
    {
        // No check is made on the value, so zero or any other number is accepted and a zero value
        // makes IsNull true.
        Value = value;
    }

    /// <summary>Gets an instance that has been initialized to its default value.</summary>
    public static HPOWERNOTIFY Null => new HPOWERNOTIFY();

    /// <summary>Gets a value that indicates whether this instance is equal to the <see cref="Null" /> property value.</summary>
    public bool IsNull => Value == default;

    /// <summary>Returns a value indicating whether this instance is equal to a specified object.</summary>
    /// <param name="obj">An object to compare with this instance.</param>
    /// <returns><c>true</c> if <paramref name="obj" /> is an instance of <see cref="HPOWERNOTIFY" /> and equals the value of this instance; otherwise, <c>false</c>.</returns>
    public override bool Equals(object? obj) => obj is HPOWERNOTIFY other && Equals(other);

    /// <summary>Returns a value indicating whether this instance is equal to a specified <see cref="HPOWERNOTIFY" /> value.</summary>
    /// <param name="other">A <see cref="HPOWERNOTIFY" /> value to compare to this instance.</param>
    /// <returns><c>true</c> if <paramref name="other" /> has the same value as this instance; otherwise, <c>false</c>.</returns>
    public bool Equals(HPOWERNOTIFY other) => Value == other.Value;

    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode() => Value.GetHashCode();

    /// <summary>Converts the value of this instance to its equivalent string representation.</summary>
    /// <returns>The string representation of this instance.</returns>
    public override string ToString() => $"0x{Value:x}";

    /// <summary>
    /// Converts the given <see cref="HPOWERNOTIFY"/> to its underlying pointer-sized integer representation.
    /// </summary>
    /// <param name="value">The <see cref="HPOWERNOTIFY"/> to convert.</param>
    /// <returns>
    /// The pointer-sized integer value represented by the specified <see cref="HPOWERNOTIFY"/>.
    /// </returns>
    public static implicit operator nint(HPOWERNOTIFY value) => value.Value;

    /// <summary>Explicitly converts a <see cref="nint" /> value to a <see cref="HPOWERNOTIFY" /> value.</summary>
    /// <param name="value">The <see cref="nint" /> value to convert.</param>
    /// <returns>A <see cref="HPOWERNOTIFY" /> that has been initialized with <paramref name="value" />.</returns>
    public static explicit operator HPOWERNOTIFY(nint value) => new HPOWERNOTIFY(value);

    /// <summary>Determines whether two specified instances of <see cref="HPOWERNOTIFY" /> are equal.</summary>
    /// <param name="left">The first <see cref="HPOWERNOTIFY" /> to compare.</param>
    /// <param name="right">The second <see cref="HPOWERNOTIFY" /> to compare.</param>
    /// <returns><see langword="true" /> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false" />.</returns>
    public static bool operator ==(HPOWERNOTIFY left, HPOWERNOTIFY right) => left.Value == right.Value;

    /// <summary>Determines whether two specified instances of <see cref="HPOWERNOTIFY" /> are not equal.</summary>
    /// <param name="left">The first <see cref="HPOWERNOTIFY" /> to compare.</param>
    /// <param name="right">The second <see cref="HPOWERNOTIFY" /> to compare.</param>
    /// <returns><see langword="true" /> if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, <see langword="false" />.</returns>
    public static bool operator !=(HPOWERNOTIFY left, HPOWERNOTIFY right) => !(left == right);
}
