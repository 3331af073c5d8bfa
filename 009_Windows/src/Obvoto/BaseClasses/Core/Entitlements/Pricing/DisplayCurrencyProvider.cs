using System;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Marketplace;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// A signed in user's preferred currency wins, then the currency of their account country, then
/// the device's home region. So a GBP account sees GBP on a machine the OS considers USD, and an
/// anonymous user gets the device default.
///
/// The user's preferred currency may be a country code rather than a currency code, so such
/// values are ignored.
/// </summary>
public sealed class DisplayCurrencyProvider : IDisplayCurrencyProvider
{
    private readonly IMarketplaceUserManager _users;
    private readonly IRegionalSettingsProvider _regionalSettings;

    public DisplayCurrencyProvider(IMarketplaceUserManager users, IRegionalSettingsProvider regionalSettings)
    {
        _users = users;
        _regionalSettings = regionalSettings;
    }

    public string? GetDisplayCurrency()
    {
        if (_users.IsLogged())
        {
            if (IsCurrencyCode(_users.PreferredCurrency))
            {
                // Normalised to upper case; "gbp" becomes "GBP".
                return _users.PreferredCurrency!.ToUpperInvariant();
            }

            // A signed in user with no usable preference falls back to their account country, then
            // to the device.
            string? country = CurrencyOfCountry(_users.CountryCode);
            if (country is not null)
            {
                return country;
            }
        }

        return CurrencyOfCountry(_regionalSettings.GetHomeRegion());
    }

    /// <summary>
    /// Checks shape only: three ASCII letters. No list of ISO currencies is consulted.
    /// </summary>
    private static bool IsCurrencyCode(string? value)
        => value is { Length: 3 } && char.IsAsciiLetter(value[0]) && char.IsAsciiLetter(value[1]) && char.IsAsciiLetter(value[2]);

    private static string? CurrencyOfCountry(string? countryCode)
    {
        // Rejects anything but two ASCII letters before RegionInfo, which also accepts culture
        // names like "en-US".
        if (countryCode is not { Length: 2 } || !char.IsAsciiLetter(countryCode[0]) || !char.IsAsciiLetter(countryCode[1]))
        {
            return null;
        }

        try
        {
            // RegionInfo throws ArgumentException for an unknown two letter code; that falls
            // through to null.
            return new System.Globalization.RegionInfo(countryCode).ISOCurrencySymbol.ToUpperInvariant();
        }
        catch (ArgumentException)
        {
            return null;
        }
    }
}
