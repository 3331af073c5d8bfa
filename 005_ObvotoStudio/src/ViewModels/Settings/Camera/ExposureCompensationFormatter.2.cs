using System;
using System.Globalization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
	/// <summary>
	/// Formats and parses Exposure Compensation values for the picker and the WebSocket API.
	/// Devices reporting CAMERA_UI_UNIT_EV use tenths of a stop; all others use thirds of a stop.
	/// </summary>
	internal static class ExposureCompensationFormatter
	{
		public static string FormatStops(double value, CAMERA_UI_UNIT unit)
		{
			if (unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV)
			{
				// EV units are tenths: raw 15 is 1.5 EV and raw -20 is -2 EV, shown without
				// decimals.
				double ev = value / 10.0;
				int decimals = ev == Math.Truncate(ev) ? 0 : 1;
				return CameraUiValueFormatter.FormatSigned(ev, decimals, "\u00A0EV");
			}

			// Any other unit is rounded to a whole count of thirds; raw 4 shows as 1⅓.
			return FormatRawThirds((int)Math.Round(value, MidpointRounding.AwayFromZero));
		}

		/// <summary>
		/// Parses stop input from the exposure compensation picker. Accepts the same signed form as
		/// formatted output (unicode minus sign or hyphen-minus), an optional EV suffix and simple
		/// thirds notation (for example 1⅔).
		/// </summary>
		public static bool TryParseStops(string? text, CAMERA_UI_UNIT unit, out double value)
		{
			value = 0;

			if (string.IsNullOrWhiteSpace(text))
			{
				return false;
			}

			string trimmed = text.Trim();

			// The EV suffix is optional; the value is scaled to the device unit either way.
			if (trimmed.EndsWith("EV", StringComparison.OrdinalIgnoreCase))
			{
				// Removes the suffix and any space before it, so "1.5 EV" becomes "1.5".
				trimmed = trimmed[..^2].TrimEnd();
			}

			if (!TryParseEv(trimmed, out double ev))
			{
				return false;
			}

			// EV units scale to tenths, so 1.5 gives 15. Thirds units round to the nearest third,
			// so 0.5 EV gives 1.5, which rounds to 2, and -0.5 gives -2.
			value = unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV
				? ev * 10.0
				: Math.Round(ev * 3.0, MidpointRounding.AwayFromZero);
			return true;
		}

		private static bool TryParseEv(string text, out double ev)
		{
			// Only one trailing ⅓ or ⅔ is treated as thirds notation; anything else goes to the
			// normal number parser.
			double fraction = text.EndsWith('⅓') ? 1.0 / 3 : text.EndsWith('⅔') ? 2.0 / 3 : 0;

			if (fraction == 0)
			{
				return CameraUiValueFormatter.TryParseNumber(text, [], out ev);
			}

			ev = 0;
			string wholePart = text[..^1];

			bool negative = wholePart.StartsWith('-') || wholePart.StartsWith("−", StringComparison.Ordinal);
			// With the sign removed, "−⅔" leaves an empty whole part, which counts as 0 and gives
			// -⅔.
			wholePart = wholePart.TrimStart('+', '-', '−');

			int whole = 0;
			// NumberStyles.None rejects signs, spaces and separators that remain after trimming,
			// such as "+-1⅓".
			if (wholePart.Length > 0 && !int.TryParse(wholePart, NumberStyles.None, CultureInfo.InvariantCulture, out whole))
			{
				return false;
			}

			ev = (negative ? -1 : 1) * (whole + fraction);
			return true;
		}

		/// <summary>
		/// Formats a raw third-stop count, for example −1⅓.
		/// </summary>
		public static string FormatRawThirds(int rawThirds)
		{
			if (rawThirds == 0)
			{
				// Zero is shown unsigned; without this, the magnitude formatter would return an
				// empty string.
				return "0";
			}

			return CameraUiValueFormatter.FormatSigned(rawThirds, FormatThirdsMagnitude);
		}

		private static string FormatThirdsMagnitude(double absRaw)
		{
			int stops = (int)absRaw / 3;
			int third = (int)absRaw % 3;
			string fraction = third switch
			{
				1 => "⅓",
				2 => "⅔",
				_ => string.Empty
			};

			// An empty fraction with stops 0 happens only for zero, which is handled above; 2
			// gives "⅔", 5 gives "1⅔".
			return stops > 0 ? string.Create(CultureInfo.InvariantCulture, $"{stops}{fraction}") : fraction;
		}
	}
}
