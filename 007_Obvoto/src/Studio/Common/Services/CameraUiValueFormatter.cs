using System.Globalization;
using System.Text;

namespace Obvoto.Studio.Common.Services;

/// <summary>
/// A value the control can reach, with its matching secondary quantity; SecondaryValue is unused
/// when no secondary unit applies.
/// </summary>
public readonly record struct CameraUiReachableValue(double Value, double SecondaryValue);

/// <summary>
/// Formatting and parsing for camera UI values. Represents values in the general form
/// <c>&lt;signed number&gt; &lt;unit&gt;</c> with configurable number of decimal places.
/// </summary>
public static class CameraUiValueFormatter
{
	/// <summary>
	/// Signed-value convention: a zero-magnitude value is never rendered with a sign.
	/// Negative values use a minus sign,
	/// positive values a plus sign.
	/// </summary>
	/// <param name="value">Value to represent</param>
	/// <param name="formatMagnitude">Formatting function returning the unsigned number representation</param>
	/// <returns>Formatted signed value, e.g. "+8" or "−45".</returns>
	public static string FormatSigned(double value, Func<double, string> formatMagnitude)
		=> (value < 0 ? MinusSign : value > 0 ? "+" : string.Empty) + formatMagnitude(Math.Abs(value));

	/// <summary>Signed formatting with a fixed number of decimal places and optional unit suffix.</summary>
	public static string FormatSigned(double value, int decimalPlaces, string? suffix = null)
		=> FormatSigned(value, magnitude => Format(magnitude, decimalPlaces, suffix));

	/// <summary>
	/// General <c>&lt;number&gt;&lt;unit suffix&gt;</c> formatting in the current culture
	/// with the value's own unit suffix. Use for slider readouts.
	/// </summary>
	public static string Format(double value, int decimalPlaces = 0, string? suffix = null)
	{
		// Two decimal places give the pattern "0.00", so 3.14159 becomes "3.14"; zero or fewer
		// places round to a whole number.
		string format = decimalPlaces > 0 ? $"0.{new string('0', decimalPlaces)}" : "0";
		return value.ToString(format, CultureInfo.CurrentCulture) + suffix;
	}

	/// <summary>
	/// Formats a 0–100 value as a percentage in the current culture's percent format
	/// (e.g. <c>75 %</c>) with a fixed number of decimal places.
	/// </summary>
	/// <remarks>
	/// The decimals are not locale-dependent; the overall format, ordering, and spacing are.
	/// </remarks>
	public static string FormatPercent(double value, int decimalPlaces = 0)
		=> (value / 100.0).ToString("P" + decimalPlaces.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);

	/// <summary>
	/// Parses user text to a number, stripping any accepted unit suffix or prefix and accepting
	/// either the locale or invariant decimal separator.
	/// </summary>
	/// <param name="text">User-entered text.</param>
	/// <param name="units">Unit suffixes or prefixes to strip before parsing.</param>
	/// <param name="value">Parsed number on success; 0 on failure.</param>
	/// <returns>True on success, false on unparseable input.</returns>
	public static bool TryParseNumber(string? text, IReadOnlyList<string> units, out double value)
	{
		value = 0;

		if (string.IsNullOrWhiteSpace(text))
		{
			return false;
		}

		// Strip a trailing unit suffix or leading unit prefix, then trim.
		string candidate = text.Trim();
		// Only the first unit that matches is removed, and suffixes are checked before prefixes
		// for each unit. Longer units that end with a shorter one should be listed first.
		foreach (string unit in units)
		{
			if (candidate.EndsWith(unit, StringComparison.OrdinalIgnoreCase))
			{
				candidate = candidate[..^unit.Length].TrimEnd();
				break;
			}

			if (candidate.StartsWith(unit, StringComparison.OrdinalIgnoreCase))
			{
				candidate = candidate[unit.Length..].TrimStart();
				break;
			}
		}

		// Normalize the minus sign so that it can be parsed by the decimal parser.
		StringBuilder builder = new(candidate.Length);
		foreach (char character in candidate)
		{
			// Group separators are rejected, since AllowThousands is not passed and a space or
			// other character ends parsing.
			if (char.IsDigit(character) || character is '+' or '-' or '.' or ',')
			{
				builder.Append(character);
			}
			else if (character == MinusSign[0])
			{
				// The typographic minus that FormatSigned writes is turned into an ASCII hyphen,
				// so shown text can be parsed back.
				builder.Append('-');
			}
			else
			{
				return false;
			}
		}

		string normalized = builder.ToString();
		// The current culture is tried first, so in a comma-decimal culture "1,5" is 1.5. If that
		// fails, the invariant culture is tried, so "1.5" still parses. The out value is 0 when
		// both fail.
		return double.TryParse(normalized, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
				CultureInfo.CurrentCulture, out value) ||
			double.TryParse(normalized, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
				CultureInfo.InvariantCulture, out value);
	}

	/// <summary>Minus sign U+2212.</summary>
	public const string MinusSign = "−";
	/// <summary>Percent sign.</summary>
	public const string Percent = "%";
	/// <summary>U+00A0 NO-BREAK SPACE; the separator between a number and its unit.</summary>
	public const string UnitSeparator = "\u00A0";
}
