/*
 * Carries a certificate store handle as a raw pointer, so it passes to and from native calls
 * unchanged. Values compare and hash by address and convert to and from nint.
 */
namespace Windows.Win32.Security.Cryptography;

/// <summary>A handle to a certificate store.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HCERTSTORE : global::System.IEquatable<HCERTSTORE>
{
    /// <summary>
    /// A null pointer is no store, as IsNull reports.
    /// </summary>
    public readonly void* Value;

    public HCERTSTORE(void* value) => this.Value = value;

    public static HCERTSTORE Null => default;

    public bool IsNull => this.Value == null;

    public static implicit operator nint(HCERTSTORE value) => (nint)value.Value;

    public static explicit operator HCERTSTORE(nint value) => new HCERTSTORE((void*)value);

    public static bool operator ==(HCERTSTORE left, HCERTSTORE right) => left.Value == right.Value;

    public static bool operator !=(HCERTSTORE left, HCERTSTORE right) => !(left == right);

    public bool Equals(HCERTSTORE other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is HCERTSTORE other && this.Equals(other);

    /// <summary>
    /// On 64-bit processes the hash keeps only the low 32 bits of the address, so distinct handles
    /// may share a hash yet still compare unequal.
    /// </summary>
    public override int GetHashCode() => unchecked((int)(nint)this.Value);
}
