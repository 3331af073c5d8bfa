using System;
using System.Diagnostics;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to a region.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HRGN : IEquatable<HRGN>
{
    public readonly void* Value;

    public HRGN(void* value) => this.Value = value;

    public HRGN(nint value)
        : this((void*)value)
    {
    }

    public static HRGN Null => default;

    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HRGN value) => value.Value;

    public static explicit operator HRGN(void* value) => new HRGN(value);

    public static bool operator ==(HRGN left, HRGN right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HRGN left, HRGN right) => !(left == right);

    public bool Equals(HRGN other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HRGN other && this.Equals(other);

    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HRGN value) => (nint)value.Value;

    public static explicit operator HRGN(nint value) => new HRGN((void*)value);

    public static explicit operator HRGN(nuint value) => new HRGN((void*)value);

    public static implicit operator HGDIOBJ(HRGN value) => new HGDIOBJ(value.Value);
}
