/*
 * Carries a Windows Runtime string handle as a raw pointer, as RoGetActivationFactory takes it.
 * Values compare and hash by address and convert to and from nint.
 */
namespace Windows.Win32.System.WinRT;

/// <summary>A handle to a Windows Runtime string.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HSTRING : global::System.IEquatable<HSTRING>
{
    /// <summary>
    /// In the Windows Runtime a null handle is the empty string, not a missing one.
    /// </summary>
    public readonly void* Value;

    public HSTRING(void* value) => this.Value = value;

    public static HSTRING Null => default;

    public bool IsNull => this.Value == null;

    public static implicit operator nint(HSTRING value) => (nint)value.Value;

    public static explicit operator HSTRING(nint value) => new HSTRING((void*)value);

    public static bool operator ==(HSTRING left, HSTRING right) => left.Value == right.Value;

    public static bool operator !=(HSTRING left, HSTRING right) => !(left == right);

    public bool Equals(HSTRING other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is HSTRING other && this.Equals(other);

    /// <summary>
    /// Casting to int keeps only the low 32 bits of the address, so equal hashes don't mean equal
    /// handles.
    /// </summary>
    public override int GetHashCode() => unchecked((int)(nint)this.Value);
}
