/*
 * Holds a non-negative ratio reduced to lowest terms once, in the constructor, so equality and
 * hashing can compare the stored parts directly. The signed constructor clamps negatives to zero.
 * FromDouble and FromDecimal approximate real numbers through continued fractions. Ordering
 * cross-multiplies exactly, and integer conversions truncate.
 */
using System;
using System.Globalization;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// A non-negative rational number (frame rates such as 30000/1001, aspect ratios such as 16/9),
/// kept in lowest terms. Values compare and equal by value (60/2 == 30/1). A zero denominator
/// reads as zero.
/// </summary>
public readonly struct Fraction : IEquatable<Fraction>, IComparable<Fraction>, IComparable
{
    public Fraction(uint numerator, uint denominator)
    {
        // A zero denominator yields 0/1 instead of throwing, e.g. new Fraction(5u, 0u) is 0.
        if (denominator == 0)
        {
            Numerator = 0;
            _den = 1;
            return;
        }

        // Reducing here keeps Equals exact: 60/2 has gcd 2 and is stored as 30/1, and 0/5 has gcd
        // 5 and becomes 0/1.
        var gcd = Gcd(numerator, denominator);
        Numerator = numerator / gcd;
        _den = denominator / gcd;
    }

    /// <summary>
    /// Negative parts become 0, so -3/4 is 0, and 3/-4 gets a zero denominator and is also 0.
    /// </summary>
    public Fraction(int numerator, int denominator)
        : this((uint)Math.Max(numerator, 0), (uint)Math.Max(denominator, 0))
    {
    }

    public uint Numerator { get; }

    /// <summary>Never zero (default(Fraction) reads as 0/1).</summary>
    public uint Denominator => _den == 0 ? 1 : _den;

    private readonly uint _den;

    public decimal ToDecimal() => (decimal)Numerator / Denominator;

    public double ToDouble() => (double)Numerator / Denominator;

    /// <summary>The closest fraction with a denominator up to 1,000,000 (30000/1001 stays exact).</summary>
    public static Fraction FromDouble(double value)
    {
        // NaN, zero, negatives and values at or above uint.MaxValue, infinity included, are
        // handled before the decimal cast.
        if (double.IsNaN(value) || value <= 0) return new Fraction(0u, 1u);
        if (value >= uint.MaxValue) return new Fraction(uint.MaxValue, 1u);
        return FromDecimal((decimal)value);
    }

    public static Fraction FromDecimal(decimal value)
    {
        if (value <= 0) return new Fraction(0u, 1u);
        if (value >= uint.MaxValue) return new Fraction(uint.MaxValue, 1u);

        // Continued fraction expansion, stopping when the denominator would exceed the limit.
        const decimal MaxDenominator = 1_000_000m;
        decimal h0 = 0, h1 = 1, k0 = 1, k1 = 0;
        var x = value;
        // Each pass yields the next convergent h1/k1. For 1.5, a = 1 gives 1/1 and the remainder
        // 0.5 inverts to 2. Then a = 2 gives 3/2 with remainder 0, and the loop stops.
        for (var i = 0; i < 64; i++)
        {
            var a = decimal.Floor(x);
            var h2 = a * h1 + h0;
            var k2 = a * k1 + k0;
            // A convergent past the denominator limit or the uint range is dropped, and the
            // previous one stays the result.
            if (k2 > MaxDenominator || h2 > uint.MaxValue) break;
            h0 = h1; h1 = h2; k0 = k1; k1 = k2;
            var rest = x - a;
            if (rest == 0 || Math.Abs(h1 / k1 - value) < 1e-12m) break;
            x = 1 / rest;
        }

        return k1 == 0 ? new Fraction((uint)decimal.Round(value), 1u) : new Fraction((uint)h1, (uint)k1);
    }

    private static uint Gcd(uint a, uint b)
    {
        while (b != 0) (a, b) = (b, a % b);
        return a == 0 ? 1 : a;
    }

    /// <summary>
    /// Compares through Denominator rather than _den, so default(Fraction) equals new Fraction(0u,
    /// 1u) and hashes the same.
    /// </summary>
    public bool Equals(Fraction other) => Numerator == other.Numerator && Denominator == other.Denominator;

    public override bool Equals(object? obj) => obj is Fraction other && Equals(other);

    public override int GetHashCode() => HashCode.Combine(Numerator, Denominator);

    /// <summary>
    /// Cross-multiplies in ulong, where a product of two uints cannot overflow; 1/3 vs 2/5 compares
    /// 5 with 6 and gives -1.
    /// </summary>
    public int CompareTo(Fraction other) => ((ulong)Numerator * other.Denominator).CompareTo((ulong)other.Numerator * Denominator);

    /// <summary>
    /// Null and non-Fraction objects compare as smaller than any fraction.
    /// </summary>
    public int CompareTo(object? obj) => obj is Fraction other ? CompareTo(other) : 1;

    public override string ToString()
        => Denominator == 1 ? Numerator.ToString(CultureInfo.InvariantCulture) : $"{Numerator}/{Denominator}";

    public static bool operator ==(Fraction left, Fraction right) => left.Equals(right);
    public static bool operator !=(Fraction left, Fraction right) => !left.Equals(right);
    public static bool operator <(Fraction left, Fraction right) => left.CompareTo(right) < 0;
    public static bool operator >(Fraction left, Fraction right) => left.CompareTo(right) > 0;
    public static bool operator <=(Fraction left, Fraction right) => left.CompareTo(right) <= 0;
    public static bool operator >=(Fraction left, Fraction right) => left.CompareTo(right) >= 0;

    public static explicit operator decimal(Fraction value) => value.ToDecimal();
    public static explicit operator double(Fraction value) => value.ToDouble();
    /// <summary>
    /// Integer division truncates (7/2 gives 3), and results above int.MaxValue are clamped.
    /// </summary>
    public static explicit operator int(Fraction value) => (int)Math.Min(int.MaxValue, value.Numerator / value.Denominator);
    public static explicit operator uint(Fraction value) => value.Numerator / value.Denominator;
    public static explicit operator Fraction(decimal value) => FromDecimal(value);
    public static explicit operator Fraction(double value) => FromDouble(value);
    public static explicit operator Fraction(int value) => new(value, 1);
    public static explicit operator Fraction(uint value) => new(value, 1u);
}
