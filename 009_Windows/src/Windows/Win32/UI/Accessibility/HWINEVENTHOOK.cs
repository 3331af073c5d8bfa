/*
 * Carries a WinEvent hook handle as a raw pointer. Values compare and hash by address and convert
 * to and from nint, so a hook can be stored as a dictionary key and later passed back to native
 * code.
 */
namespace Windows.Win32.UI.Accessibility;

/// <summary>A handle to a WinEvent hook.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HWINEVENTHOOK : global::System.IEquatable<HWINEVENTHOOK>
{
    /// <summary>
    /// A null pointer means no hook, as IsNull reports.
    /// </summary>
    public readonly void* Value;

    public HWINEVENTHOOK(void* value) => this.Value = value;

    public static HWINEVENTHOOK Null => default;

    public bool IsNull => this.Value == null;

    public static implicit operator nint(HWINEVENTHOOK value) => (nint)value.Value;

    public static explicit operator HWINEVENTHOOK(nint value) => new HWINEVENTHOOK((void*)value);

    public static bool operator ==(HWINEVENTHOOK left, HWINEVENTHOOK right) => left.Value == right.Value;

    public static bool operator !=(HWINEVENTHOOK left, HWINEVENTHOOK right) => !(left == right);

    public bool Equals(HWINEVENTHOOK other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is HWINEVENTHOOK other && this.Equals(other);

    /// <summary>
    /// Casting to int keeps only the low 32 bits on 64-bit processes, so different hooks may share
    /// a hash.
    /// </summary>
    public override int GetHashCode() => unchecked((int)(nint)this.Value);
}
