using System;
using System.Diagnostics;

namespace Windows.Win32.Foundation;

/// <summary>Represents a handle to an object.</summary>
[DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public readonly unsafe struct HANDLE : IEquatable<HANDLE>
{
    /// <summary>Initializes a new instance of the <see cref="HANDLE" /> struct.</summary>
    /// <param name="value">The value to store.</param>
    public HANDLE(void* value)
    {
        // No check is made on the pointer. Zero gives a value equal to Null, and so do
        // WTS_CURRENT_SERVER and WTS_CURRENT_SERVER_HANDLE, which are built from 0; IsNull is true
        // for all three.
        Value = value;
    }

    /// <summary>Initializes a new instance of the <see cref="HANDLE" /> struct.</summary>
    /// <param name="value">The value to store.</param>
    public HANDLE(nint value)
        : this((void*)value)
    {
    }

    /// <summary>Gets a <see cref="HANDLE" /> object that is not valid. This field is read-only.</summary>
    public static HANDLE Null => default;
    /// <summary>
    /// The only field, so a HANDLE is exactly pointer-sized, and default (Null) holds a zero
    /// pointer.
    /// </summary>
    public readonly void* Value;

    /// <summary>Gets a value that indicates whether the handle is null.</summary>
    /// <value><see langword="true" /> if the handle is null; otherwise, <see langword="false" />.</value>
    public bool IsNull => (nuint)(nint)Value == 0u;

    /// <summary>Returns the value of this instance as a <see cref="void*" />.</summary>
    /// <param name="value">An object.</param>
    /// <returns>The value of this instance.</returns>
    public static implicit operator void*(HANDLE value)
    {
        return value.Value;
    }

    /// <summary>Returns the object that has the specified value.</summary>
    /// <param name="value">The value to store.</param>
    /// <returns>The object that has the specified value.</returns>
    public static explicit operator HANDLE(void* value)
    {
        return new HANDLE(value);
    }

    /// <summary>Determines whether a <see cref="HANDLE" /> has the same value as a specified object.</summary>
    /// <param name="left">A <see cref="HANDLE" />.</param>
    /// <param name="right">A <see cref="HANDLE" />.</param>
    /// <returns><see langword="true" /> if <paramref name="left" /> has the same value as <paramref name="right" />; otherwise, <see langword="false" />.</returns>
    public static bool operator ==(HANDLE left, HANDLE right)
    {
        // Compares raw bit patterns. This must agree with Equals, and GetHashCode derives from the
        // same value.
        return (nint)left.Value == (nint)right.Value;
    }

    /// <summary>Determines whether a <see cref="HANDLE" /> has a different value than a specified object.</summary>
    /// <param name="left">A <see cref="HANDLE" />.</param>
    /// <param name="right">A <see cref="HANDLE" />.</param>
    /// <returns><see langword="true" /> if <paramref name="left" /> has a different value than <paramref name="right" />; otherwise, <see langword="false" />.</returns>
    public static bool operator !=(HANDLE left, HANDLE right)
    {
        return !(left == right);
    }

    /// <summary>Indicates whether the current <see cref="HANDLE" /> object is equal to another <see cref="HANDLE" /> object.</summary>
    /// <param name="other">A <see cref="HANDLE" /> object to compare with this <see cref="HANDLE" />.</param>
    /// <returns><see langword="true" /> if the current <see cref="HANDLE" /> object is equal to the <paramref name="other" /> parameter; otherwise, <see langword="false" />.</returns>
    public bool Equals(HANDLE other)
    {
        // GetHashCode keeps only the low 32 bits. Equal handles therefore always hash alike, but
        // on 64-bit handles that differ only in their high bits collide.
        return (nint)Value == (nint)other.Value;
    }

    /// <inheritdoc cref="IEquatable{T}.Equals(T)" />
    public override bool Equals(object? obj)
        => obj is HANDLE other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => unchecked((int)Value);

    /// <summary>
    /// Lowercase hex of the unsigned value with a 0x prefix; for example, 4096 prints as "0x1000".
    /// </summary>
    public override string ToString() => $"0x{(nuint)Value:x}";

    /// <summary>Returns the value of this instance as an <see cref="nint" />.</summary>
    /// <param name="value">An IntPtr.</param>
    /// <returns>The value of this instance.</returns>
    public static implicit operator nint(HANDLE value)
    {
        // Widening to nint is implicit and keeps the same bits. Conversions into HANDLE are
        // explicit, so a raw integer never becomes a HANDLE without a cast.
        return new IntPtr(value.Value);
    }

    /// <summary>Returns the object that has the specified value.</summary>
    /// <param name="value">The value to store.</param>
    /// <returns>The object that has the specified value.</returns>
    public static explicit operator HANDLE(nint value)
    {
        return new HANDLE(value.ToPointer());
    }

    /// <summary>The WTS_CURRENT_SERVER value indicates the RD Session Host server on which your application is running. This value is valid only in a Remote Desktop Services environment.</summary>
    public static readonly HANDLE WTS_CURRENT_SERVER = (HANDLE)(nint)0;

    /// <summary>The WTS_CURRENT_SERVER_HANDLE value indicates the RD Session Host server on which your application is running. This value is valid only in a Remote Desktop Services environment.</summary>
    public static readonly HANDLE WTS_CURRENT_SERVER_HANDLE = (HANDLE)(nint)0;
}
