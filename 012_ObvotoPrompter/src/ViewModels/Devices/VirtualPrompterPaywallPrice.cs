using System.Globalization;
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Formats the virtual prompter subscription price shown on the paywall.
/// </summary>
internal static class VirtualPrompterPaywallPrice
{
    internal const string PriceFormatKey = "Prompter_VirtualPrompter_Paywall_Subscribe_PriceFormat";
    internal const string PriceUnavailableKey = "Prompter_VirtualPrompter_Paywall_Subscribe_PriceUnavailable";

    /// <summary>Returns the localized price label, or the unavailable placeholder when the price is unknown.</summary>
    public static string Format(ILocalizationManager localization, SubscriptionPrice? price)
    {
        if (price is null)
        {
            return localization.Get(PriceUnavailableKey);
        }

        // The manager's language culture is preferred over the thread culture, so the price label
        // follows the app language even when it differs from the system setting.
        var culture = localization.LanguageCulture ?? CultureInfo.CurrentCulture;
        // The localized format string receives the price as argument zero, and both the pattern
        // and the price are formatted with the same culture.
        return string.Format(culture, localization.Get(PriceFormatKey), price.Format(culture));
    }
}
