/*
 * Holds a module instance handle as a raw pointer, converting to void* and nint implicitly and
 * from them explicitly. Equality compares addresses.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>A handle to a module instance; the same value as its HMODULE.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HINSTANCE : IEquatable<HINSTANCE>
{
    public readonly void* Value;

    public HINSTANCE(void* value) => this.Value = value;

    /// <summary>
    /// Lets a handle be built from an nint without writing a pointer cast.
    /// </summary>
    public HINSTANCE(nint value)
        : this((void*)value)
    {
    }

    public static HINSTANCE Null => default;

    /// <summary>
    /// Only a zero pointer counts as null, which is also the value of Null.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HINSTANCE value) => value.Value;

    public static explicit operator HINSTANCE(void* value) => new HINSTANCE(value);

    public static bool operator ==(HINSTANCE left, HINSTANCE right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HINSTANCE left, HINSTANCE right) => !(left == right);

    public bool Equals(HINSTANCE other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HINSTANCE other && this.Equals(other);

    /// <summary>
    /// On 64-bit the hash keeps only the low 32 bits of the address; equal handles still hash
    /// alike.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    /// <summary>
    /// The address prints in lower-case hex with no padding.
    /// </summary>
    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HINSTANCE value) => (nint)value.Value;

    /// <summary>
    /// Together with the implicit nint conversion, this lets a handle be changed to an HMODULE and
    /// back through nint, since the two types do not convert into each other directly.
    /// </summary>
    public static explicit operator HINSTANCE(nint value) => new HINSTANCE((void*)value);

}
