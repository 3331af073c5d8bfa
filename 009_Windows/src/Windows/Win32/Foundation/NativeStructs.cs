using System.CodeDom.Compiler;
using System.Diagnostics;

#pragma warning disable CS0169, CS0649
namespace Windows.Win32.Foundation;



/// <summary>COM VARIANT_BOOL for COM interop (VARIANT_TRUE is -1, unlike C++ bool where true is 1).</summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[DebuggerDisplay("{Value}")]
public readonly struct VARIANT_BOOL : global::System.IEquatable<VARIANT_BOOL>
{
	public readonly short Value;

	/// <summary>Initializes a new instance of the <see cref="VARIANT_BOOL"/> struct.</summary>
	/// <param name="value">The value.</param>
	public VARIANT_BOOL(short value) => this.Value = value;

	/// <summary>Returns the value of the <paramref name="value"/> parameter.</summary>
	/// <param name="value">The value.</param>
	/// <returns>The value of the <paramref name="value"/> parameter.</returns>
	public static implicit operator short(VARIANT_BOOL value) => value.Value;

	/// <summary>Returns the value of the <paramref name="value"/> parameter.</summary>
	/// <param name="value">The value.</param>
	/// <returns>The value of the <paramref name="value"/> parameter.</returns>
	public static explicit operator VARIANT_BOOL(short value) => new VARIANT_BOOL(value);

	/// <summary><c>VARIANT_TRUE</c> value: <c>(VARIANT_BOOL)(-1)</c></summary>
	public static readonly VARIANT_BOOL VARIANT_TRUE = (VARIANT_BOOL)(short)(-1);
	/// <summary><c>VARIANT_FALSE</c> value: <c>(VARIANT_BOOL)0</c></summary>
	public static readonly VARIANT_BOOL VARIANT_FALSE = (VARIANT_BOOL)(short)0;

	/// <inheritdoc />
	public static bool operator ==(VARIANT_BOOL left, VARIANT_BOOL right) => left.Value == right.Value;

	/// <inheritdoc />
	public static bool operator !=(VARIANT_BOOL left, VARIANT_BOOL right) => !(left == right);

	/// <inheritdoc />
	public bool Equals(VARIANT_BOOL other) => this.Value == other.Value;

	/// <inheritdoc />
	public override bool Equals(object obj) => obj is VARIANT_BOOL other && this.Equals(other);

	/// <inheritdoc />
	public override int GetHashCode() => this.Value.GetHashCode();

	/// <inheritdoc />
	public override string ToString() => $"0x{this.Value:x}";

	/// <summary>Initializes a new instance of the <see cref="VARIANT_BOOL"/> struct from bool value.</summary>
	/// <param name="value">The value.</param>
	public VARIANT_BOOL(bool value) => this.Value = (short)(value ? VARIANT_TRUE : VARIANT_FALSE);

	/// <summary>Converts VARIANT_BOOL to bool (VARIANT_TRUE=-1 → true, VARIANT_FALSE=0 → false).</summary>
	/// <param name="value">The value.</param>
	/// <returns>A VARIANT_TRUE as <see langword="true"/>, and either VARIANT_FALSE or VARIANT_BOOL(0) as <see langword="false"/>.</returns>
	public static implicit operator bool(VARIANT_BOOL value) => value != VARIANT_FALSE;

	/// <summary>Returns <see cref="VARIANT_TRUE"/> if the <see langword="bool"/> is <see langword="true"/>, and <see cref="VARIANT_FALSE"/> otherwise.</summary>
	/// <param name="value">The <see langword="bool"/> value.</param>
	/// <returns>Either <see cref="VARIANT_TRUE"/> or <see cref="VARIANT_FALSE"/>.</returns>
	public static implicit operator VARIANT_BOOL(bool value) => value ? VARIANT_TRUE : VARIANT_FALSE;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[DebuggerDisplay("{Value}")]
public readonly struct HWND : global::System.IEquatable<HWND>
{
	public readonly unsafe void* Value;

	public unsafe HWND(void* value)
	{
		this.Value = value;
	}

	public unsafe HWND(global::System.IntPtr value)
			: this((void*)value)
	{
	}

	/// <summary>
	/// The <see langword="HWND_MESSAGE" /> field.
	/// </summary>
	public static readonly HWND HWND_MESSAGE = new((nint)(-3));

	public static HWND Null => default;

	public unsafe bool IsNull => (nuint)(nint)this.Value == 0u;

	public static unsafe implicit operator void*(HWND value) => value.Value;

	public static unsafe explicit operator HWND(void* value) => new HWND(value);

	public static unsafe bool operator ==(HWND left, HWND right) => (nint)left.Value == (nint)right.Value;

	public static bool operator !=(HWND left, HWND right) => !(left == right);

	public unsafe bool Equals(HWND other) => (nint)this.Value == (nint)other.Value;

	public override bool Equals(object obj) => obj is HWND other && this.Equals(other);

	public override unsafe int GetHashCode() => unchecked((int)this.Value);

	public override unsafe string ToString() => $"0x{unchecked((nuint)this.Value):x}";

	public static unsafe implicit operator nint(HWND value) => new global::System.IntPtr(value.Value);

	public static unsafe explicit operator HWND(nint value) => new HWND(value.ToPointer());

	public static unsafe explicit operator HWND(nuint value) => new HWND(value.ToPointer());

	public static unsafe implicit operator Windows.Win32.Foundation.HANDLE(HWND value) => new Windows.Win32.Foundation.HANDLE(value.Value);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[DebuggerDisplay("{DebuggerDisplay}")]
public readonly struct PCSTR : global::System.IEquatable<PCSTR>
{
	public readonly unsafe byte* Value;

	public unsafe PCSTR(byte* value)
	{
		this.Value = value;
	}

	public static unsafe implicit operator byte*(PCSTR value) => value.Value;

	public static unsafe explicit operator PCSTR(byte* value) => new PCSTR(value);

	public unsafe bool Equals(PCSTR other) => (nint)this.Value == (nint)other.Value;

	public override bool Equals(object obj) => obj is PCSTR other && this.Equals(other);

	public override unsafe int GetHashCode() => unchecked((int)this.Value);

	public unsafe int Length
	{
		get
		{
			byte* ptr = this.Value;
			if ((nuint)(nint)ptr is 0u)
			{
				return 0;
			}

			for (; *ptr != 0; ptr++)
			{
			}

			return checked((int)(ptr - this.Value));
		}
	}

	public override unsafe string ToString() => (nuint)(nint)this.Value is not 0u ? new string((sbyte*)this.Value, 0, this.Length, global::System.Text.Encoding.Default) : null;

	public unsafe global::System.ReadOnlySpan<byte> AsSpan() => (nuint)(nint)this.Value is not 0u ? new global::System.ReadOnlySpan<byte>(this.Value, this.Length) : default;

	private string DebuggerDisplay => this.ToString();
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[DebuggerDisplay("{DebuggerDisplay}")]
public readonly struct PCWSTR : global::System.IEquatable<PCWSTR>
{
	public readonly unsafe char* Value;

	public unsafe PCWSTR(char* value)
	{
		this.Value = value;
	}

	public static unsafe explicit operator char*(PCWSTR value) => value.Value;

	public static unsafe implicit operator PCWSTR(char* value) => new PCWSTR(value);

	public unsafe bool Equals(PCWSTR other) => (nint)this.Value == (nint)other.Value;

	public override bool Equals(object obj) => obj is PCWSTR other && this.Equals(other);

	public override unsafe int GetHashCode() => unchecked((int)this.Value);

	public unsafe int Length
	{
		get
		{
			char* ptr = this.Value;
			if ((nuint)(nint)ptr is 0u)
			{
				return 0;
			}

			for (; *ptr != 0; ptr++)
			{
			}

			return checked((int)(ptr - this.Value));
		}
	}

	public override unsafe string ToString() => (nuint)(nint)this.Value is not 0u ? new string(this.Value) : null;

	public unsafe global::System.ReadOnlySpan<char> AsSpan() => (nuint)(nint)this.Value is not 0u ? new global::System.ReadOnlySpan<char>(this.Value, this.Length) : default;

	private string DebuggerDisplay => this.ToString();
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[DebuggerDisplay("{DebuggerDisplay,nq}")]
public readonly struct PSTR : global::System.IEquatable<PSTR>
{
	public readonly unsafe byte* Value;

	public unsafe PSTR(byte* value)
	{
		this.Value = value;
	}

	public unsafe PSTR(global::System.IntPtr value)
			: this((byte*)value)
	{
	}

	public static unsafe implicit operator byte*(PSTR value) => value.Value;

	public static unsafe implicit operator PSTR(byte* value) => new PSTR(value);

	public static unsafe bool operator ==(PSTR left, PSTR right) => (nint)left.Value == (nint)right.Value;

	public static bool operator !=(PSTR left, PSTR right) => !(left == right);

	public unsafe bool Equals(PSTR other) => (nint)this.Value == (nint)other.Value;

	public override bool Equals(object obj) => obj is PSTR other && this.Equals(other);

	public override unsafe int GetHashCode() => unchecked((int)this.Value);

	public override unsafe string ToString() => new PCSTR(this.Value).ToString();

	public static unsafe implicit operator PCSTR(PSTR value) => new PCSTR(value.Value);

	public unsafe int Length => new PCSTR(this.Value).Length;

	public unsafe global::System.Span<byte> AsSpan() => (nuint)(nint)this.Value is not 0u ? new global::System.Span<byte>(this.Value, this.Length) : default;

	private string DebuggerDisplay => this.ToString();
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[DebuggerDisplay("{DebuggerDisplay,nq}")]
public readonly struct PWSTR : global::System.IEquatable<PWSTR>
{
	public readonly unsafe char* Value;

	public unsafe PWSTR(char* value)
	{
		this.Value = value;
	}

	public unsafe PWSTR(global::System.IntPtr value)
			: this((char*)value)
	{
	}

	public static unsafe implicit operator char*(PWSTR value) => value.Value;

	public static unsafe implicit operator PWSTR(char* value) => new PWSTR(value);

	public static unsafe bool operator ==(PWSTR left, PWSTR right) => (nint)left.Value == (nint)right.Value;

	public static bool operator !=(PWSTR left, PWSTR right) => !(left == right);

	public unsafe bool Equals(PWSTR other) => (nint)this.Value == (nint)other.Value;

	public override bool Equals(object obj) => obj is PWSTR other && this.Equals(other);

	public override unsafe int GetHashCode() => unchecked((int)this.Value);

	public override unsafe string ToString() => new PCWSTR(this.Value).ToString();

	public static unsafe implicit operator PCWSTR(PWSTR value) => new PCWSTR(value.Value);

	public unsafe int Length => new PCWSTR(this.Value).Length;

	public unsafe global::System.Span<char> AsSpan() => (nuint)(nint)this.Value is not 0u ? new global::System.Span<char>(this.Value, this.Length) : default;

	private string DebuggerDisplay => this.ToString();
}
