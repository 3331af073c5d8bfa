/*
 * Keeps the raw handle of a device information set in its own type so it does not mix with other
 * handles; equality and hashing use the raw value.
 */
namespace Windows.Win32.Devices.DeviceAndDriverInstallation;

/// <summary>A handle to a device information set (SetupDiGetClassDevs).</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct HDEVINFO : global::System.IEquatable<HDEVINFO>
{
    public readonly nint Value;

    public HDEVINFO(nint value) => this.Value = value;

    public static HDEVINFO Null => default;

    /// <summary>
    /// Only zero counts as null; any other value, -1 included, counts as a handle.
    /// </summary>
    public bool IsNull => this.Value == default;

    /// <summary>
    /// Leaving the type is implicit, but a raw nint must be cast explicitly to become a handle.
    /// </summary>
    public static implicit operator nint(HDEVINFO value) => value.Value;

    public static explicit operator HDEVINFO(nint value) => new HDEVINFO(value);

    public static bool operator ==(HDEVINFO left, HDEVINFO right) => left.Value == right.Value;

    public static bool operator !=(HDEVINFO left, HDEVINFO right) => !(left == right);

    public bool Equals(HDEVINFO other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is HDEVINFO other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();
}
