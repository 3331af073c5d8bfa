using System.Collections.Frozen;
using System.Globalization;
using Obvoto.BaseClasses.Core.Marketplace;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// A subscription price: a recurring <see cref="Plan"/> and the <see cref="UnitAmount"/> to charge,
/// expressed in currency <see cref="Currency"/>. The unit amount is in the currency's minor units —
/// hundredths of a dollar for a cent-based currency, the amount itself for a zero-decimal one (e.g. the
/// yen).
/// </summary>
public sealed record SubscriptionPrice(string Currency, long UnitAmount, MarketplacePlan Plan)
{
    // Zero-decimal currencies: their whole amount is the minor unit, so a hundredths interpretation is
    // wrong by a factor of 100.
    private static readonly FrozenSet<string> ZeroDecimalCurrencies = new[]
    {
        "BIF", "CLP", "DJF", "GNF", "ISK", "JPY", "KMF", "KRW", "MGA", "PYG", "RWF", "UGX", "VND", "VUV", "XAF", "XOF", "XPF"
    }.ToFrozenSet(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Unknown codes fall back to the upper-cased ISO code, so an entry is only needed where a
    /// symbol should replace it.
    /// </summary>
    private static readonly FrozenDictionary<string, string> KnownSymbols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["USD"] = "$",
        ["EUR"] = "€",
        ["GBP"] = "£",
        ["JPY"] = "¥"
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    // The culture a USD price is formatted in when the viewing culture's own currency is not USD.
    private static readonly CultureInfo UsCulture = CultureInfo.GetCultureInfo("en-US");

    /// <summary>
    /// Formats this price for <paramref name="culture"/>'s number conventions (thousands grouping, decimal
    /// separator), except that USD is always shown in the English "$1,234.56" form unless
    /// <paramref name="culture"/>'s own currency is USD.
    /// </summary>
    public string Format(CultureInfo culture)
    {
        ArgumentNullException.ThrowIfNull(culture);

        // USD keeps its English form regardless of culture — unless the culture's own currency is USD
        // (e.g. en-US), in which case the culture's own form is used.
        if (string.Equals(Currency, "USD", StringComparison.OrdinalIgnoreCase) && !IsCulturesOwnCurrency(Currency, culture))
            culture = UsCulture;

        // Digits come from the original Currency, so the switch to en-US above never changes the
        // fraction digits.
        var digits = MinorUnitDigits(Currency);
        // The culture's NumberFormat is read-only for built-in cultures, so a writable clone is
        // edited to avoid touching the shared instance.
        var numbers = (NumberFormatInfo)culture.NumberFormat.Clone();
        numbers.CurrencySymbol = GetCurrencySymbol(Currency, culture);
        numbers.CurrencyDecimalDigits = digits;
        // Minor units become the display amount: 123456 in USD shows as 1,234.56, while 1500 in
        // JPY stays 1500 with no fraction digits.
        return (digits == 0 ? UnitAmount : UnitAmount / 100m).ToString("C", numbers);
    }

    // Fraction digits for a currency's minor unit. Normally 2; zero-decimal currencies (JPY, KRW, …) 0.
    internal static int MinorUnitDigits(string currency)
        => ZeroDecimalCurrencies.Contains(currency) ? 0 : 2;

    /// <summary>
    /// Compares by ISO code ignoring case, so "usd" under en-US counts as the culture's own
    /// currency.
    /// </summary>
    private static bool IsCulturesOwnCurrency(string currency, CultureInfo culture)
        => string.Equals(TryGetRegion(culture)?.ISOCurrencySymbol, currency, StringComparison.OrdinalIgnoreCase);

    // The culture's own symbol when Currency is the culture's own currency; otherwise the well-known
    // symbol, or the ISO code itself for an unknown currency.
    private static string GetCurrencySymbol(string currency, CultureInfo culture)
        => IsCulturesOwnCurrency(currency, culture)
            ? culture.NumberFormat.CurrencySymbol
            : KnownSymbols.TryGetValue(currency, out var symbol) ? symbol : currency.ToUpperInvariant();

    private static RegionInfo? TryGetRegion(CultureInfo culture)
    {
        // RegionInfo needs a specific culture; neutral and invariant cultures have no region, so
        // they never count as owning a currency.
        if (culture.IsNeutralCulture || string.IsNullOrEmpty(culture.Name)) return null;
        try
        {
            return new RegionInfo(culture.Name);
        }
        catch (ArgumentException)
        {
            // A culture name RegionInfo cannot map is treated as having no region rather than
            // failing the whole format.
            return null;
        }
    }
}
