/*
 * Holds a loaded-module handle as a raw pointer, converting to void* and nint implicitly and from
 * void*, nint or nuint explicitly. Equality compares addresses.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>A handle to a loaded module (DLL or EXE).</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HMODULE : IEquatable<HMODULE>
{
    public readonly void* Value;

    public HMODULE(void* value) => this.Value = value;

    /// <summary>
    /// Lets a handle be built from an nint without writing a pointer cast.
    /// </summary>
    public HMODULE(nint value)
        : this((void*)value)
    {
    }

    public static HMODULE Null => default;

    /// <summary>
    /// Only a zero pointer counts as null, the same as Null.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HMODULE value) => value.Value;

    public static explicit operator HMODULE(void* value) => new HMODULE(value);

    public static bool operator ==(HMODULE left, HMODULE right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HMODULE left, HMODULE right) => !(left == right);

    public bool Equals(HMODULE other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HMODULE other && this.Equals(other);

    /// <summary>
    /// On 64-bit the hash keeps only the low 32 bits of the address; equal handles still hash
    /// alike.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    /// <summary>
    /// The address prints in lower-case hex with no padding.
    /// </summary>
    public override string ToString() => $"0x{(nuint)this.Value:x}";

    /// <summary>
    /// There is no direct conversion to HINSTANCE; going through nint gives the same address as an
    /// HINSTANCE.
    /// </summary>
    public static implicit operator nint(HMODULE value) => (nint)value.Value;

    public static explicit operator HMODULE(nint value) => new HMODULE((void*)value);

    /// <summary>
    /// Takes unsigned raw values, such as a UIntPtr, without a separate cast to nint first.
    /// </summary>
    public static explicit operator HMODULE(nuint value) => new HMODULE((void*)value);
}
