/*
 * Turns a timestamp into short localized relative text, such as "just now" or a count of minutes,
 * hours, days or weeks ago, and falls back to a culture-formatted date for future or older
 * timestamps. ToRelativeDateText does all the bucketing, the static Convert maps null to an empty
 * string, and the binding Convert passes only DateTimeOffset values through.
 */
using System.Globalization;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

public class RelativeDateConverter : IValueConverter
{
    private const string RelativeDateJustNowKey = "Common_RelativeDate_JustNow";

    private const string RelativeDateMinutesAgoKey = "Common_RelativeDate_MinutesAgo";

    private const string RelativeDateHoursAgoKey = "Common_RelativeDate_HoursAgo";

    private const string RelativeDateDaysAgoKey = "Common_RelativeDate_DaysAgo";

    private const string RelativeDateWeeksAgoKey = "Common_RelativeDate_WeeksAgo";

    public static string ToRelativeDateText(
        DateTimeOffset timestamp,
        CultureInfo? culture = null,
        ILocalizationManager? localization = null)
    {
        culture ??= CultureInfo.CurrentCulture;
        // When no manager is passed, it is taken from the application's service container, and
        // GetRequiredService throws if none is registered.
        localization ??= ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();

        var delta = DateTimeOffset.Now - timestamp;
        // A timestamp ahead of the current time gets the general "g" date-and-time pattern instead
        // of relative text.
        if (delta < TimeSpan.Zero)
            return timestamp.ToString("g", culture);

        if (delta < TimeSpan.FromMinutes(1))
            return localization.Get(RelativeDateJustNowKey);

        if (delta < TimeSpan.FromHours(1))
            return string.Format(culture, localization.Get(RelativeDateMinutesAgoKey),
                int.Max(1, (int)delta.TotalMinutes));

        if (delta < TimeSpan.FromDays(1))
            return string.Format(culture, localization.Get(RelativeDateHoursAgoKey),
                int.Max(1, (int)delta.TotalHours));

        if (delta < TimeSpan.FromDays(7))
            return string.Format(culture, localization.Get(RelativeDateDaysAgoKey),
                int.Max(1, (int)delta.TotalDays));

        // Days from 7 up to under 35 are shown as whole weeks, truncated; for example, 20 days
        // gives 20 / 7 = 2.86, shown as 2.
        if (delta < TimeSpan.FromDays(35))
            return string.Format(culture, localization.Get(RelativeDateWeeksAgoKey),
                int.Max(1, (int)(delta.TotalDays / 7)));

        // Anything 35 days old or more is shown as a short "d" date.
        return timestamp.ToString("d", culture);
    }

    public static string Convert(DateTimeOffset? value)
    {
        if (value == null)
            return string.Empty;

        return ToRelativeDateText(value.Value);
    }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Any other value, including null, yields an empty string.
        if (value is DateTimeOffset dateTimeOffset)
        {
            return Convert(dateTimeOffset);
        }

        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }
}
