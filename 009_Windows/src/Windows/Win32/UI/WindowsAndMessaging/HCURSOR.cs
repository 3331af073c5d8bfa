using System;
using System.Diagnostics;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>A handle to a cursor.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe partial struct HCURSOR : IEquatable<HCURSOR>
{
    public readonly void* Value;

    public HCURSOR(void* value) => this.Value = value;

    public HCURSOR(nint value)
        : this((void*)value)
    {
    }

    public static HCURSOR Null => default;

    public bool IsNull => (nuint)(nint)this.Value == 0u;

    public static implicit operator void*(HCURSOR value) => value.Value;

    public static explicit operator HCURSOR(void* value) => new HCURSOR(value);

    public static bool operator ==(HCURSOR left, HCURSOR right) => (nint)left.Value == (nint)right.Value;

    public static bool operator !=(HCURSOR left, HCURSOR right) => !(left == right);

    public bool Equals(HCURSOR other) => (nint)this.Value == (nint)other.Value;

    public override bool Equals(object? obj) => obj is HCURSOR other && this.Equals(other);

    public override int GetHashCode() => unchecked((int)this.Value);

    public override string ToString() => $"0x{(nuint)this.Value:x}";

    public static implicit operator nint(HCURSOR value) => (nint)value.Value;

    public static explicit operator HCURSOR(nint value) => new HCURSOR((void*)value);

    public static explicit operator HCURSOR(nuint value) => new HCURSOR((void*)value);

    public static implicit operator HICON(HCURSOR value) => new HICON(value.Value);
}
