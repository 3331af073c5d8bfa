using System;
using System.Diagnostics;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>A handle to an icon.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HICON : IEquatable<HICON>
{
    public readonly void* Value;

    public HICON(void* value) => this.Value = value;

    public HICON(nint value)
        : this((void*)value)
    {
    }

    public static HICON Null => default;

    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HICON value) => value.Value;

    public static explicit operator HICON(void* value) => new HICON(value);

    public static bool operator ==(HICON left, HICON right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HICON left, HICON right) => !(left == right);

    public bool Equals(HICON other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HICON other && this.Equals(other);

    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HICON value) => (nint)value.Value;

    public static explicit operator HICON(nint value) => new HICON((void*)value);

    public static explicit operator HICON(nuint value) => new HICON((void*)value);
}
