/*
 * Carries a keyboard layout handle as a raw pointer, the form GetKeyboardLayout returns and
 * MapVirtualKeyEx takes. It converts to and from void*, nint and nuint, compares by address and
 * prints in hex.
 */
using System;
using System.Diagnostics;

namespace Windows.Win32.UI.Input.KeyboardAndMouse;

/// <summary>A handle to a keyboard layout (input locale identifier).</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HKL : IEquatable<HKL>
{
    public readonly void* Value;

    public HKL(void* value) => this.Value = value;

    public HKL(nint value)
        : this((void*)value)
    {
    }

    public static HKL Null => default;

    /// <summary>
    /// Comparing the address as an unsigned number to 0 gives the same result as testing for a null
    /// pointer.
    /// </summary>
    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HKL value) => value.Value;

    public static explicit operator HKL(void* value) => new HKL(value);

    public static bool operator ==(HKL left, HKL right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HKL left, HKL right) => !(left == right);

    public bool Equals(HKL other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HKL other && this.Equals(other);

    /// <summary>
    /// The cast keeps only the low 32 bits of the address, so equal hashes don't mean equal
    /// layouts.
    /// </summary>
    public override int GetHashCode() => unchecked((int)this.Value);

    /// <summary>
    /// Prints lowercase hex with no padding; an address of 0x1A2B prints as "0x1a2b".
    /// </summary>
    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HKL value) => (nint)value.Value;

    public static explicit operator HKL(nint value) => new HKL((void*)value);

    /// <summary>
    /// Lets unsigned values above nint's maximum pass through bit for bit.
    /// </summary>
    public static explicit operator HKL(nuint value) => new HKL((void*)value);
}
