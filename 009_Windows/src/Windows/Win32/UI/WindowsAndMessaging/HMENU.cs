using System;
using System.Diagnostics;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>A handle to a menu.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HMENU : IEquatable<HMENU>
{
    public readonly void* Value;

    public HMENU(void* value) => this.Value = value;

    public HMENU(nint value)
        : this((void*)value)
    {
    }

    public static HMENU Null => default;

    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HMENU value) => value.Value;

    public static explicit operator HMENU(void* value) => new HMENU(value);

    public static bool operator ==(HMENU left, HMENU right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HMENU left, HMENU right) => !(left == right);

    public bool Equals(HMENU other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HMENU other && this.Equals(other);

    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HMENU value) => (nint)value.Value;

    public static explicit operator HMENU(nint value) => new HMENU((void*)value);

    public static explicit operator HMENU(nuint value) => new HMENU((void*)value);
}
