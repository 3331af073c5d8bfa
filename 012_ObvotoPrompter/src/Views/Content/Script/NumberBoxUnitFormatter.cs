/*
 * Formats numbers without digit grouping and appends a space and the unit text, then parses such
 * text back by removing the unit. With unit "s", FormatInt(1200) gives "1200 s" rather than "1,200
 * s".
 */
using Windows.Globalization.NumberFormatting;

namespace Obvoto.Prompter.Views.Content.Script;

internal class NumberBoxUnitFormatter : INumberFormatter2, INumberParser
{
    private readonly string           _unit;
    private readonly DecimalFormatter _formatter = new() { IsGrouped = false };


    public NumberBoxUnitFormatter(string unit)
    {
        _unit = unit;
    }



    public string FormatDouble(double value) => _formatter.FormatDouble(value) + " " + _unit;

    public string FormatInt(long value) => _formatter.FormatInt(value) + " " + _unit;

    public string FormatUInt(ulong value) => _formatter.FormatUInt(value) + " " + _unit;

    /// <summary>
    /// Every occurrence of the unit is removed before trimming, so "12 s" and "12s" both parse as
    /// 12.
    /// </summary>
    public double? ParseDouble(string text) => _formatter.ParseDouble(text?.Replace(_unit, "").Trim());

    public long? ParseInt(string text) => _formatter.ParseInt(text?.Replace(_unit, "").Trim());

    public ulong? ParseUInt(string text) => _formatter.ParseUInt(text?.Replace(_unit, "").Trim());
}
