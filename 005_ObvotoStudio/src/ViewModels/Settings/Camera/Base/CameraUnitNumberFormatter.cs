/*
 * Formats and parses camera control values for WinUI number inputs by adding or removing a unit
 * suffix that is chosen once at construction. All three Format entry points go through one
 * double-based formatter. All three parsers first strip the suffix or the culture's percent
 * symbol, then parse with the current culture, and return null instead of throwing when the text
 * is not a number.
 */
using System;
using System.Globalization;
using Windows.Globalization.NumberFormatting;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Ui.Converters;

namespace Obvoto.Studio.ViewModels.Settings.Camera.Base;

/// <summary>
/// HID-canonical numeric display/parse for Camera UI sliders, numbers, and textboxes.
/// <br/>The suffix comes from <see cref="SliderDisplayFormat.UnitSuffix(CAMERA_UI_UNIT)"/>.
/// </summary>
internal sealed class CameraUnitNumberFormatter : INumberFormatter2, INumberParser
{
  private readonly CAMERA_UI_UNIT _unit;
  private readonly string _suffix;

  public CameraUnitNumberFormatter(CAMERA_UI_UNIT unit)
  {
    this._unit = unit;
    // A null suffix becomes empty, so Format can append it and Strip can skip it without null
    // checks.
    this._suffix = SliderDisplayFormat.UnitSuffix(unit) ?? string.Empty;
  }

  public string FormatDouble(double value) => this.Format(value);
  public string FormatInt(long value) => this.Format(value);
  public string FormatUInt(ulong value) => this.Format(value);

  public double? ParseDouble(string text) =>
    double.TryParse(this.Strip(text), NumberStyles.Float, CultureInfo.CurrentCulture, out var value) ? value : null;

  public long? ParseInt(string text) =>
    long.TryParse(this.Strip(text), NumberStyles.Integer, CultureInfo.CurrentCulture, out var value) ? value : null;

  public ulong? ParseUInt(string text) =>
    ulong.TryParse(this.Strip(text), NumberStyles.Integer, CultureInfo.CurrentCulture, out var value) ? value : null;

  private string Format(double value)
  {
    if (this._unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_PERCENT)
      return CameraUiValueFormatter.FormatPercent(value);

    // Rounds to a whole number, so 12.6 with a suffix of K becomes 13K in cultures without
    // grouping at that size.
    return value.ToString("0", CultureInfo.CurrentCulture) + this._suffix;
  }

  private string Strip(string text)
  {
    if (string.IsNullOrWhiteSpace(text)) return string.Empty;
    text = text.Trim();
    var percentSymbol = CultureInfo.CurrentCulture.NumberFormat.PercentSymbol;
    // Each candidate is removed from one end at most, and the percent symbol is tried even for
    // non-percent units. For example, "50 %" becomes "50 " and then "50" after the final trim.
    foreach (var suffix in new[] { this._suffix.Trim(), percentSymbol })
    {
      if (suffix.Length == 0) continue;
      if (text.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
        text = text[..^suffix.Length];
      else if (text.StartsWith(suffix, StringComparison.OrdinalIgnoreCase))
        text = text[suffix.Length..];
    }
    // Also drops no-break and narrow no-break spaces that can remain between the number and a
    // removed symbol.
    return text.Trim().Trim('\u00A0', '\u202F');
  }
}
