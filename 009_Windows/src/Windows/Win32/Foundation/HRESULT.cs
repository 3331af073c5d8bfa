/*
 * Wraps a 32-bit COM result code as a signed int, so that a failure is simply a negative value.
 * Succeeded and Failed test the sign. ThrowOnFailure turns a failure into a .NET exception and
 * returns success codes unchanged. The named values give fixed codes to compare against with ==.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>A COM or Win32 result code: negative values are failures.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly partial struct HRESULT : IEquatable<HRESULT>
{
    public readonly int Value;

    /// <summary>
    /// The raw code is kept unchanged; no validation, so any int is accepted.
    /// </summary>
    public HRESULT(int value) => this.Value = value;

    public static implicit operator int(HRESULT value) => value.Value;

    public static explicit operator HRESULT(int value) => new HRESULT(value);

    public static bool operator ==(HRESULT left, HRESULT right) => left.Value == right.Value;

    public static bool operator !=(HRESULT left, HRESULT right) => !(left == right);

    public bool Equals(HRESULT other) => this.Value == other.Value;

    public override bool Equals(object? obj) => obj is HRESULT other && this.Equals(other);

    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Always eight upper-case hex digits: E_FAIL prints as 0x80004005 and S_FALSE as 0x00000001.
    /// </summary>
    public override string ToString() => string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "0x{0:X8}", this.Value);

    /// <summary>
    /// Lets a code be passed where an unsigned 32-bit value is expected, as in native signatures
    /// declared with uint.
    /// </summary>
    public static implicit operator uint(HRESULT value) => (uint)value.Value;

    public static explicit operator HRESULT(uint value) => new HRESULT((int)value);

    /// <summary>
    /// Any non-negative code is a success, so S_FALSE (1) succeeds as S_OK (0) does; callers that
    /// need S_OK exactly must compare with ==.
    /// </summary>
    public bool Succeeded => this.Value >= 0;

    /// <summary>
    /// E_FAIL, 0x80004005, is -2147467259 as an int, so it is a failure.
    /// </summary>
    public bool Failed => this.Value < 0;

    /// <summary>Throws the exception that <see cref="Marshal.ThrowExceptionForHR(int, nint)"/> maps this code to, if it is a failure.</summary>
    /// <param name="errorInfo">An IErrorInfo pointer with more detail, or zero to use the thread's error info.</param>
    /// <returns>This value, when it is a success code.</returns>
    public HRESULT ThrowOnFailure(nint errorInfo = default)
    {
        // Success codes throw nothing here, so the call returns this value unchanged.
        Marshal.ThrowExceptionForHR(this.Value, errorInfo);
        return this;
    }

    public static readonly HRESULT S_OK = (HRESULT)0;
    public static readonly HRESULT S_FALSE = (HRESULT)1;
    /// <summary>
    /// unchecked is needed because these hex values are above int.MaxValue; each then becomes the
    /// matching negative int.
    /// </summary>
    public static readonly HRESULT E_NOTIMPL = (HRESULT)unchecked((int)0x80004001);
    public static readonly HRESULT E_NOINTERFACE = (HRESULT)unchecked((int)0x80004002);
    public static readonly HRESULT E_POINTER = (HRESULT)unchecked((int)0x80004003);
    public static readonly HRESULT E_FAIL = (HRESULT)unchecked((int)0x80004005);
    public static readonly HRESULT E_UNEXPECTED = (HRESULT)unchecked((int)0x8000FFFF);
    public static readonly HRESULT E_ACCESSDENIED = (HRESULT)unchecked((int)0x80070005);
    public static readonly HRESULT E_OUTOFMEMORY = (HRESULT)unchecked((int)0x8007000E);
    public static readonly HRESULT E_INVALIDARG = (HRESULT)unchecked((int)0x80070057);
    /// <summary>
    /// These are all failure codes, since each has its top bit set; they are compared with ==
    /// against results from audio and Media Foundation calls.
    /// </summary>
    public static readonly HRESULT AUDCLNT_E_DEVICE_INVALIDATED = (HRESULT)unchecked((int)0x88890004);
    public static readonly HRESULT MF_E_INVALIDREQUEST = (HRESULT)unchecked((int)0xC00D36B2);
    public static readonly HRESULT MF_E_INVALIDINDEX = (HRESULT)unchecked((int)0xC00D36BF);
    public static readonly HRESULT MF_E_SHUTDOWN = (HRESULT)unchecked((int)0xC00D3E85);
    public static readonly HRESULT MF_E_HW_MFT_FAILED_START_STREAMING = (HRESULT)unchecked((int)0xC00D3704);
    public static readonly HRESULT MF_E_VIDEO_RECORDING_DEVICE_INVALIDATED = (HRESULT)unchecked((int)0xC00DABE0);
    public static readonly HRESULT MF_E_VIDEO_RECORDING_DEVICE_PREEMPTED = (HRESULT)unchecked((int)0xC00DABE1);
}
